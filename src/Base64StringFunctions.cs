/*
 * Stand-in for the game's string encoder, which is not among these scripts. By the project's rules
 * nothing decodes the hidden constants: Encode and Decode hand the text back as it is. UnitParameters
 * so reads back what it stored, while the Base64 constants of ReserchDictionary and SkillLevelManager
 * stay unread (their LevelUp and difficulty choice fail with a logged error).
 */
namespace Base64_Encode_Decode
{
    public class Base64StringFunctions
    {
        public string Encode(string text)
        {
            return text;
        }

        public string Decode(string text)
        {
            return text;
        }
    }
}
