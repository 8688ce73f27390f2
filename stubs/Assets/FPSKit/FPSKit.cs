// Stand-in for the FPS controller kit: the camera, player and weapon components that the game's
// scripts read, and the kit's enemy and player deaths reported the way LevelManager reads them.
// Nothing is simulated in 3D; the host makes an enemy die or the player take damage.
using System;
using UnityEngine;

public class CameraControl : MonoBehaviour {

	public GameObject playerObj;
	public GameObject weaponObj;
}

public class PlayerWeapons : MonoBehaviour {

	public GameObject[] weaponOrder;
}

public class WeaponBehavior : MonoBehaviour {

	public int weaponNumber;
	public int ammo;
}

public class FPSPlayer : MonoBehaviour {

	public float hitPoints = 100f;
	public float maximumHitPoints = 100f;

	public void HealPlayer (float healAmt, bool isHitPointUpgrade = false) {
		hitPoints = Math.Min (hitPoints + healAmt, maximumHitPoints);
	}

	/// <summary>At 0 hit points the player dies and the mission's lose menu shows.</summary>
	public void ApplyDamage (float damage) {
		if (hitPoints <= 0f)
			return;
		hitPoints = Math.Max (hitPoints - damage, 0f);
		if (hitPoints <= 0f)
			LevelManager.LoseMenu1.SetActive (true);
	}
}

/// <summary>The enemies of one spawner; each death is reported to the mission.</summary>
public class Enemy : MonoBehaviour {

	public int moneyReward;

	public void Die (bool headShot) {
		LevelManager.EnimesToKill++;
		LevelManager.moneyGainedText = moneyReward;
		Variables.playerMoneyGained += moneyReward;
		Variables.playerMoney += moneyReward;
		LevelManager.EnemyKilled_PopUp1.SetActive (true);
		if (headShot) {
			LevelManager.HeadShots++;
			LevelManager.HeadShotPopUP1.SetActive (true);
		}
	}
}
