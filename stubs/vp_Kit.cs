// Stand-in for the first-person shooter kit's vp_ classes that the scripts call: the player's
// event handler with the current weapon's ammo count and the player's weapons and ammo by name,
// the value that the kit's events hand out, and the zombies' turret AI.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A value that the kit reads with Get; the host sets it (as the player fires).
/// </summary>
public class vp_Value<V>
{
    V value;
    public V Get() => value;
    public void Set(V newValue) { value = newValue; }
}

public class vp_FPPlayerEventHandler : MonoBehaviour
{
    public vp_Value<int> CurrentWeaponAmmoCount = new vp_Value<int>();
    public readonly HashSet<string> weapons = new HashSet<string>();
    readonly Dictionary<string, int> ammo = new Dictionary<string, int>();

    public void GiveWeapon(string weaponName)
    {
        weapons.Add(weaponName);
        print("[vp] weapon " + weaponName);
    }

    public void GiveAmmo(string ammoName, int amount)
    {
        ammo[ammoName] = AmmoCount(ammoName) + amount;
        print("[vp] ammo " + ammoName + " +" + amount);
    }

    public int AmmoCount(string ammoName) => ammo.TryGetValue(ammoName, out int n) ? n : 0;
}

public class vp_SimpleAITurret : MonoBehaviour
{
    public bool oyunBittiMi;
}
