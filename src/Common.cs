/// <summary>
/// Доступ к кодировщику строк, которым UnitParameters, ReserchDictionary и SkillLevelManager
/// хранят свои значения.
/// </summary>
public static class Common
{
    public static readonly Base64_Encode_Decode.Base64StringFunctions bSF = new Base64_Encode_Decode.Base64StringFunctions();
}
