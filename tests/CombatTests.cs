/*
 * Sets attackers and defenders against each other in mission 1 and checks movement, target choice,
 * aiming, firing, reloading, ammunition, explosions, armor and what follows a death. Units are
 * placed with Game.Spawn or built on platforms with Game.Build. Held turns off an attacker's
 * NavMeshAgent so that it stands still as a target. Game.Run advances simulated seconds, and
 * capped loops of Game.Run(0.02f) wait for a state without hanging. Game.Damage, Game.Press and
 * hand-set fields drive single events, and the assertions check exact health, money and counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
    /// <summary>
    /// Re-read on each use, so it always gives the ManagerWaves of the most recent Game.Load.
    /// </summary>
    private static ManagerWaves W => Game.Waves;

    // Loads a mission, lets time run and returns a held (agent off) attacker at the position.
    private static GameObject Held(GameObject prefab, float x, float z)
    {
        GameObject unit = Game.Spawn(prefab, x, z);
        unit.GetComponent<NavMeshAgent>().enabled = false;
        return unit;
    }

    private static void Mission()
    {
        Game.Load(1);
        Game.Start();
    }

    [Fact]
    public void AttackersDriveToTheBaseAndDamageItOnContact()
    {
        Mission();
        // Nine attackers stand 10 apart at z = 25, from x = -40 to x = 40. Within 0.5 s each must
        // have lowered its z, and within 11.5 s each must be gone after reaching the base.
        var prefabs = new[] { W.soldier, W.jeepMG, W.jeepNURS, W.hammer, W.law25, W.m2bradley, W.t72, W.abrams, W.leopard };
        var units = prefabs.Select((p, i) => Game.Spawn(p, -40 + 10 * i, 25)).ToList();
        Game.Run(0.5f);
        Assert.All(units, u => Assert.True(u.transform.position.z < 25));
        Game.Run(11);
        Assert.All(units, u => Assert.True(u == null));
        // 60 + 120 + 120 + 150 + 210 + 240 + 200 + 300 + 300 after 80 % armor, less two heals at most
        Assert.InRange(Game.Base.currentHealth, 10000 - 1700, 10000 - 1700 + 200);

        // without the base's trigger, the attacker's own arrival hurts the base
        Game.Find("PointBase").GetComponent<Collider>().enabled = false;
        // With the base's collider off, a soldier spawned at (0, 8) must still be gone within 2.5
        // s and must cost the base exactly 60, so that damage comes from its own arrival.
        int health = Game.Base.currentHealth;
        GameObject last = Game.Spawn(W.soldier, 0, 8);
        Game.Run(2.5f);
        Assert.True(last == null);
        Assert.Equal(health - 60, Game.Base.currentHealth);
    }

    [Fact]
    public void SoldierWalksAndFallsAndTheRocketJeepHaltsWhileFiring()
    {
        Mission();
        GameObject soldier = Game.Spawn(W.soldier, 100, 100);
        Game.Run(0.5f);
        // Half a second in, the walking soldier has IsWalking set to true. Killing it fires the
        // Dead trigger once, counts one enemy soldier and pays 25.
        Animator animator = soldier.GetComponent<Animator>();
        Assert.True(animator.bools["IsWalking"]);
        int money = GameRTD.PlayerMoney;
        Game.Damage(soldier, 100000);
        Assert.Equal(new[] { "Dead" }, animator.triggers);
        Assert.Equal((1, money + 25), (Game.Stats.enemySoldiers, GameRTD.PlayerMoney));
        // The body stays for 2.9 s after death and is gone by 3.1 s.
        Game.Run(2.9f);
        Assert.True(soldier != null);
        Game.Run(0.2f);
        Assert.True(soldier == null);

        // The rocket jeep targets the bunker 30 away within 0.1 s and then keeps its exact
        // position for the next 0.5 s while it fires.
        GameObject defender = Game.Spawn(Game.Defender("Bronekolpak"), 200, 0);
        GameObject jeep = Game.Spawn(W.jeepNURS, 200, 30);
        Game.Run(0.1f);
        Assert.Same(defender, jeep.GetComponent<BaseAI>().currentTarget);
        Vector3 halted = jeep.transform.position;
        Game.Run(0.5f);
        Assert.Equal(halted, jeep.transform.position);
    }

    [Fact]
    public void TheApacheClimbsFliesToTheBaseAndShuttlesBetweenItAndItsSpawnPoint()
    {
        Mission();
        // Spawned at the spawn point, the apache has climbed to between 600 and 700 by 11 s while
        // heading for PointBase. By 13 s it holds y between 700 and 701 and has turned back toward
        // the spawn point, and each later leg takes 12 s.
        Transform spawn = W.currentSpawnPoint, hq = Game.Find("PointBase").transform;
        GameObject apache = Game.Spawn(W.apache, spawn.position.x, spawn.position.z);
        UnitMove move = apache.GetComponent<UnitMove>();
        Game.Run(11);
        Assert.InRange(apache.transform.position.y, 600, 700);
        Assert.Same(hq, move.moveTarget);
        Game.Run(2);
        Assert.InRange(apache.transform.position.y, 700, 701);
        Assert.Same(spawn, move.moveTarget);
        Game.Run(12);
        Assert.Same(hq, move.moveTarget);
        Game.Run(12);
        Assert.Same(spawn, move.moveTarget);
    }

    [Fact]
    public void TheMi24FliesToTheSpawnPointThenHeadsBackToItsPadAndSoldLeavesTheWavesAlone()
    {
        Mission();
        // Built with exactly 3000, the Mi24 heads for the current spawn point after 1 s. The loop
        // waits at most 3000 steps of 0.02 s (60 s) for its target to lose the SpawnPoint tag, and
        // 2 s later the target must sit at the pad.
        GameRTD.PlayerMoney = 3000;
        GameObject mi24 = Game.Build("FlightPlatform1", ui => ui.BuildMi24());
        UnitMove move = mi24.GetComponent<UnitMove>();
        Vector3 pad = mi24.transform.position;
        Game.Run(1);
        Assert.Same(W.currentSpawnPoint, move.moveTarget);
        for (int i = 0; i < 3000 && move.moveTarget.tag == "SpawnPoint"; i++)
            Game.Run(0.02f);
        Game.Run(2);
        Assert.Equal(pad, move.moveTarget.position);

        // Selling the Mi24 must leave no Mi24StartPoint object. The private ManagerWaves field
        // OnSetCurrentSpawnPoint, read by reflection, must also be null, so no delegate is left
        // for the waves to call.
        Game.Click("Mi24(Clone)");
        Game.Press(Game.UI.DestroyFirePoint);
        Game.Press(Game.UI.BtnYesDestroyUnit);
        Assert.True(mi24 == null);
        Game.Run(0.02f);
        Assert.Empty(Game.All("Mi24StartPoint"));
        Assert.Null(typeof(ManagerWaves).GetField("OnSetCurrentSpawnPoint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(W));
    }

    [Fact]
    public void ABTRBuiltOnAPlatformHitsTheApacheAtItsCeiling()
    {
        Mission();
        // The BTR is built on BigPlatform2 with the mission's starting money. By 12 s the apache
        // sits at its ceiling of 700 to 701, and within 2 more seconds the BTR targets it and its
        // health drops.
        GameObject btr = Game.Build("BigPlatform2", ui => ui.BuildBTR());
        Transform spawn = W.currentSpawnPoint;
        GameObject apache = Game.Spawn(W.apache, spawn.position.x, spawn.position.z);
        Game.Run(12);
        int health = apache.GetComponent<UnitHealth>().currentHealth;
        Assert.InRange(apache.transform.position.y, 700, 701);
        Game.Run(2);
        Assert.Same(apache, btr.GetComponent<BaseAI>().currentTarget);
        Assert.True(apache.GetComponent<UnitHealth>().currentHealth < health);
    }

    [Fact]
    public void TurretsAndBarrelsTurnToTheTargetTheClassPriorityPicksAndRotorsSpin()
    {
        Mission();
        // The T90 at x = 200 has a soldier 30 away and a T72 at (260, 60), about 85 away; by class
        // priority it must choose the T72.
        GameObject tank = Game.Spawn(Game.Defender("TankT90"), 200, 0);
        Held(W.soldier, 200, 30);
        GameObject t72 = Held(W.t72, 260, 60);
        GameObject apache = Game.Spawn(W.apache, -300, 300);
        Quaternion rotor = Game.Child(apache, "MainRotor").rotation;
        Game.Run(1.5f);
        Assert.Same(t72, tank.GetComponent<BaseAI>().currentTarget);
        // Turret and barrel must both face the T72 to within about 18 degrees, since a dot product
        // of 0.95 between unit vectors is cos 18.2°.
        foreach (string part in new[] { "Turret", "Turret/Barrel" })
        {
            Transform turned = Game.Child(tank, part);
            Vector3 toTarget = (t72.transform.position - turned.position).normalized;
            Assert.True(Vector3.Dot(turned.forward, toTarget) > 0.95f, part);
        }
        // The stub Quaternion defines no equality operator, so the rotor's rotation is compared
        // through its two-decimal ToString text.
        Assert.NotEqual(rotor.ToString(), Game.Child(apache, "MainRotor").rotation.ToString());

        // The TOS, 100 from a held T72, must tilt its launcher so that forward.y exceeds 0.2,
        // about 11.5 degrees upward.
        GameObject tos = Game.Spawn(Game.Defender("TOS_1A"), -200, 0);
        Held(W.t72, -200, 100);
        Game.Run(1);
        Assert.True(Game.Child(tos, "Launcher").forward.y > 0.2f);
    }

    [Fact]
    public void TargetsArePickedByClassPriority()
    {
        Mission();
        // The attacking soldier has the SoldierInGround 10 away and the bunker 25 away, yet it
        // must pick the bunker. The BTR must prefer the apache 40 away over the soldier at 10 and
        // the T72 at 20.
        GameObject soldier = Held(W.soldier, 200, 0);
        Game.Spawn(Game.Defender("SoldierInGround"), 200, 10);
        GameObject bunker = Game.Spawn(Game.Defender("Bronekolpak"), 200, 25);

        GameObject btr = Game.Spawn(Game.Defender("BTR"), -200, 0);
        Held(W.soldier, -200, 10);
        Held(W.t72, -200, 20);
        GameObject apache = Game.Spawn(W.apache, -200, 40);
        Game.Run(0.04f);
        Assert.Same(bunker, soldier.GetComponent<BaseAI>().currentTarget);
        Assert.Same(apache, btr.GetComponent<BaseAI>().currentTarget);
    }

    [Fact]
    public void TargetsStayWithinTheMaximumAndMinimumRange()
    {
        Mission();
        // The T90's range of 110 rejects the T72 at 115, and the TOS rejects the soldier 15 away
        // as too close. Moved to 100, the T72 is picked within 1.6 s; moved to 112, it is dropped
        // within 0.02 s.
        GameObject tank = Game.Spawn(Game.Defender("TankT90"), 200, 0);
        GameObject far = Held(W.t72, 200, 115);
        GameObject tos = Game.Spawn(Game.Defender("TOS_1A"), -200, 0);
        Held(W.soldier, -200, 15);
        Game.Run(0.1f);
        Assert.True(tank.GetComponent<BaseAI>().currentTarget == null);
        Assert.True(tos.GetComponent<BaseAI>().currentTarget == null);

        far.transform.position = new Vector3(200, 0, 100);
        Game.Run(1.6f);
        Assert.Same(far, tank.GetComponent<BaseAI>().currentTarget);
        far.transform.position = new Vector3(200, 0, 112);
        Game.Run(0.02f);
        Assert.True(tank.GetComponent<BaseAI>().currentTarget == null);
    }

    [Fact]
    public void GunFiresBurstsEmptiesTheBoxReloadsItAndShowsTheReloadBar()
    {
        Mission();
        // The trench fires bursts of 1 to 3 rounds, and the loop waits up to 600 steps (12 s) for
        // its box of 30 to empty. Every hit takes the same 105 from the T72's 7700, so the loss is
        // a multiple of 105.
        GameObject trench = Game.Spawn(Game.Defender("SoldierInGround"), 200, 0);
        GameObject t72 = Held(W.t72, 200, 30);
        Shoting gun = trench.GetComponentInChildren<Shoting>();
        UnitParameters param = trench.GetComponent<UnitParameters>();
        Game.Run(0.4f);
        Assert.InRange(gun.bulletsPerGunfire, 1, 3);
        for (int i = 0; i < 600 && gun.bulletsInBox > 0; i++)
            Game.Run(0.02f);
        Assert.Equal(0, gun.bulletsInBox);
        Assert.True((7700 - t72.GetComponent<UnitHealth>().currentHealth) % 105 == 0);
        Assert.True(t72.GetComponent<UnitHealth>().currentHealth < 7700);
        // Reload timeline: the bar shows 0.1 s after the box empties, the box is still empty 4.7 s
        // in and full at 30 by 5.3 s, and the bar is then hidden.
        Game.Run(0.1f);
        Assert.True(param.reloadCanvas.enabled);
        // one reload step a frame, so the box is full again after its 5 s
        Game.Run(4.6f);
        Assert.Equal(0, gun.bulletsInBox);
        Game.Run(0.6f);
        Assert.Equal(30, gun.bulletsInBox);
        Assert.False(param.reloadCanvas.enabled);

        // After one more second of fire the box is below 30. Destroying the T72 leaves no target,
        // and the box must then be full again within 0.04 s.
        Game.Run(1);
        Assert.True(gun.bulletsInBox < 30);
        Object.Destroy(t72);
        Game.Run(0.04f);
        Assert.Equal(30, gun.bulletsInBox);
    }

    [Fact]
    public void ThreeShotsInFourHit()
    {
        Mission();
        GameObject trench = Game.Spawn(Game.Defender("SoldierInGround"), 200, 0);
        Held(W.t72, 200, 30);
        Game.Run(0.1f);
        Shoting gun = trench.GetComponentInChildren<Shoting>();
        // Game.Press runs all 400 GunShot calls at once. Between 280 and 320 hits means three in
        // four, 300 give or take 20, and every missed bullet must have no target.
        Game.Press(() =>
        {
            for (int i = 0; i < 400; i++)
                gun.GunShot();
        });
        var bullets = Game.All("TrenchBullet(Clone)").Select(b => b.GetComponent<Ammo>()).ToList();
        Assert.InRange(bullets.Count(b => b.IsHit), 280, 320);
        Assert.All(bullets.Where(b => !b.IsHit), b => Assert.True(b.Target == null));
    }

    [Fact]
    public void BulletsHurtOnlyALivingTargetTheyHitAndShellsSplash()
    {
        Mission();
        GameObject bunker = Game.Spawn(Game.Defender("Bronekolpak"), 200, 0);
        Game.Run(0.02f);
        // Spawns the given ammunition at x = 200, z = 40 and sets its fields by hand: a hit flies
        // 0.1 s at its target, and a miss flies 1.8 s with a null target.
        Ammo Fire(GameObject ammo, GameObject target, bool hit)
        {
            Ammo bullet = Game.Spawn(ammo, 200, 40).GetComponent<Ammo>();
            (bullet.IsHit, bullet.Target, bullet.FlightTime, bullet.onActive) = (hit, hit ? target : null, hit ? 0.1f : 1.8f, true);
            return bullet;
        }
        Ammo hit = Fire(W.soldier.GetComponent<UnitParameters>().ammoGO, bunker, true);
        Ammo miss = Fire(W.soldier.GetComponent<UnitParameters>().ammoGO, bunker, false);
        // The soldier's bullet takes 30 from the bunker's 4500 and is gone by 0.2 s. The miss does
        // no harm and is gone by 1.9 s, just past its 1.8 s flight.
        Game.Run(0.2f);
        Assert.Equal(4500 - 30, bunker.GetComponent<UnitHealth>().currentHealth);
        Assert.True(hit == null);
        Game.Run(1.7f);
        Assert.Equal(4500 - 30, bunker.GetComponent<UnitHealth>().currentHealth);
        Assert.True(miss == null);

        // The T90 shell that hits the soldier at x = -200 also takes the same 1350 from the
        // soldier 5 away, leaving both at 650, while the one 20 away keeps its 2000.
        GameObject target = Held(W.soldier, -200, 0);
        GameObject near = Held(W.soldier, -200, 5);
        GameObject away = Held(W.soldier, -200, 20);
        Game.Run(0.02f);
        Fire(Game.Defender("TankT90").GetComponent<UnitParameters>().ammoGO, target, true);
        Game.Run(0.2f);
        Assert.Equal((650, 650, 2000), (target.GetComponent<UnitHealth>().currentHealth, near.GetComponent<UnitHealth>().currentHealth, away.GetComponent<UnitHealth>().currentHealth));

        // Once the target is dead, a bullet sent at it must not hurt the neighbour, which stays at
        // 650.
        Game.Damage(target, 100000);
        Fire(W.soldier.GetComponent<UnitParameters>().ammoGO, target, true);
        Game.Run(0.2f);
        Assert.Equal(650, near.GetComponent<UnitHealth>().currentHealth);
    }

    [Fact]
    public void ExplosionHurtsWhatIsInItsRadiusOnly()
    {
        // SetExplosion with first argument 10 and 1000 leaves the centre soldier and the one 9
        // away at 1100 each. That is the same 900 that a direct 1000 costs a soldier in the armor
        // fact. With first argument 0, the third soldier keeps its 2000.
        Mission();
        GameObject centre = Held(W.soldier, 200, 0);
        GameObject inside = Held(W.soldier, 200, 9);
        GameObject outside = Held(W.soldier, 200, 20);
        Game.Run(0.02f);
        GameObject prefab = W.t72.GetComponent<T72Health>().explosion;
        Game.Press(() => Object.Instantiate(prefab, centre.transform.position, Quaternion.identity).GetComponent<Explosion>().SetExplosion(10, 1000));
        Game.Press(() => Object.Instantiate(prefab, outside.transform.position, Quaternion.identity).GetComponent<Explosion>().SetExplosion(0, 1000));
        Assert.Equal((1100, 1100, 2000), (centre.GetComponent<UnitHealth>().currentHealth, inside.GetComponent<UnitHealth>().currentHealth, outside.GetComponent<UnitHealth>().currentHealth));
    }

    [Fact]
    public void RocketLauncherFiresHomingNursAtItsAIsTargetAndTheBlastHurtsIt()
    {
        // Within 0.8 s the rocket jeep has launched a homing NURS aimed at the bunker. Within 2
        // more seconds the bunker has lost at least 150 of its 4500.
        Mission();
        GameObject defender = Game.Spawn(Game.Defender("Bronekolpak"), 200, 0);
        GameObject jeep = Game.Spawn(W.jeepNURS, 200, 30);
        Game.Run(0.8f);
        Rocket nurs = Game.All("NURS(Clone)").First().GetComponent<Rocket>();
        Assert.Same(defender, nurs.target);
        Assert.True(nurs.IsHomingMissile);
        Game.Run(2);
        Assert.True(defender.GetComponent<UnitHealth>().currentHealth <= 4500 - 150);
    }

    [Fact]
    public void RocketWeaponsOfEveryKindFireAtTheirTargets()
    {
        // Car research of 15 is stored as Research does in the build facts, so the built BTR
        // carries the VPK's rocket launcher.
        PlayerPrefs.DeleteAll();
        foreach (string car in new[] { "carHP", "carArmor", "carSpdShoot" })
            PlayerPrefs.SetFloat(car, 15);
        Game.Load(1, keepPrefs: true);
        Game.Start();
        GameObject tos = Game.Spawn(Game.Defender("TOS_1A"), 200, 0);
        GameObject mi24 = Game.Spawn(Game.Defender("Mi24"), -200, 0);
        GameObject btr = Game.Spawn(Game.Defender("BTR"), 0, -200);
        GameObject tank = Held(W.t72, 200, 100);
        Held(W.t72, -200, 30);
        Held(W.t72, 0, -150);
        GameObject apache = Game.Spawn(W.apache, 400, 0);
        GameObject bunker = Game.Spawn(Game.Defender("Bronekolpak"), 400, 30);
        Game.Run(0.6f);
        // After 0.6 s the TOS has launched two ballistic rockets and holds 22 in its box.
        Assert.Equal(2, Game.All("BalisticRocket(Clone)").Count);
        Assert.Equal(22, tos.GetComponentInChildren<TOS1A_RocketLauncher>().rocketsInBox);
        // a helicopter's rocket leaves from its launcher, shifted 1 to a side
        for (int i = 0; i < 50 && Game.All("Rocket(Clone)").Count == 0; i++)
            Game.Run(0.02f);
        // After the loop has waited up to 50 steps (1 s) for a helicopter rocket, each rocket is
        // checked. Assert.Equal with precision 1 rounds to one decimal place, so each rocket must
        // lie about 0.95 to 1.05 from its helicopter: the apache for rockets aimed at the bunker,
        // the Mi24 for the rest.
        foreach (GameObject r in Game.All("Rocket(Clone)"))
            Assert.Equal(1, Vector3.Distance(r.transform.position, (r.GetComponent<Rocket>().target == bunker ? apache : mi24).transform.position), 1);
        Game.Run(2.5f);
        // the ballistic rockets climb toward their apex before they turn onto the target
        Assert.Contains(Game.All("BalisticRocket(Clone)"), r => r.transform.position.y > 10);
        // the VPK's volley is two rockets, and its burst of one ends with it
        ShotingMissile vpk = btr.GetComponentInChildren<ShotingMissile>();
        Assert.Equal((2, 2), (Game.All("VPKRocket(Clone)").Count, vpk.bulletsInBox));
        // The Mi24's rocket is aimed at whatever its own AI targets and the apache's at the
        // bunker; the apache also fires bullets.
        Assert.Contains(Game.All("Rocket(Clone)"), r => r.GetComponent<Rocket>().target == mi24.GetComponent<BaseAI>().currentTarget);
        Assert.Contains(Game.All("Rocket(Clone)"), r => r.GetComponent<Rocket>().target == bunker);
        Assert.NotEmpty(Game.All("ApacheBullet(Clone)"));
        // Another 1.84 s leaves the VPK's box at 2. Within 6 s more, the T72 100 from the TOS has
        // lost health.
        Game.Run(1.84f);
        Assert.Equal(2, vpk.bulletsInBox);
        Game.Run(6);
        Assert.True(tank.GetComponent<UnitHealth>().currentHealth < 7700);
    }

    [Fact]
    public void SetDamageTakesTheArmorPercentOffAndNeverHealsPastTheMaximum()
    {
        // Worked armor: 1000 damage costs the Abrams 600, the soldier 900, the T90 600 and the BTR
        // 750, so 40, 10, 40 and 25 % are taken off. 500 on the base costs 100 after its 80 %.
        Mission();
        var units = new[] { Held(W.abrams, 200, 0), Held(W.soldier, 220, 0), Game.Spawn(Game.Defender("TankT90"), 240, 0), Game.Spawn(Game.Defender("BTR"), 260, 0) };
        Game.Run(0.02f);
        foreach (GameObject unit in units)
            Game.Damage(unit, 1000);
        Game.Damage(Game.Find("PointBase"), 500);
        Assert.Equal(new[] { 12000 - 600, 2000 - 900, 5000 - 600, 2500 - 750 }, units.Select(u => u.GetComponent<UnitHealth>().currentHealth));
        Assert.Equal(10000 - 100, Game.Base.currentHealth);
        // The Abrams' health slider follows to 11400, and a negative 5000 heals it only back to
        // its 12000 maximum.
        Assert.Equal(11400, units[0].GetComponent<UnitHealth>().healthSlider.value);
        Game.Damage(units[0], -5000);
        Assert.Equal(12000, units[0].GetComponent<UnitHealth>().currentHealth);
    }

    [Fact]
    public void DeathCountsPaysForAnAttackerAndRebuildsAFallenDefendersPlatform()
    {
        Mission();
        // Killing the T72 pays 300 and counts one enemy tank. Killing the trench counts one own
        // soldier and pays nothing, since the money rises by exactly 300.
        GameObject t72 = Held(W.t72, 200, 0);
        GameObject trench = Game.Spawn(Game.Defender("SoldierInGround"), -200, 0);
        Game.Run(0.02f);
        int money = GameRTD.PlayerMoney;
        Game.Damage(t72, 100000);
        Game.Damage(trench, 100000);
        Assert.Equal(money + 300, GameRTD.PlayerMoney);
        Assert.Equal((1, 1), (Game.Stats.enemyTanks, Game.Stats.mySoldiers));
        // One step later both are gone, a SmallPlatform clone stands at the trench's spot (-200,
        // 0, 0), and the defenders list is empty.
        Game.Run(0.02f);
        Assert.True(t72 == null && trench == null);
        GameObject platform = Game.All("SmallPlatform(Clone)").Single();
        Assert.Equal(new Vector3(-200, 0, 0), platform.transform.position);
        Assert.Empty(Game.Stats.listDefenders);
    }
}
