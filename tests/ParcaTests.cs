/*
 * Tests for level1 gameplay pieces: the constructor reloads the scene before every test, so each
 * one starts from a fresh level. Collisions are simulated with carp, damage is read from each Can
 * component's alinanHasar, and sound timing is checked by advancing the engine.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class ParcaTests : SahneTesti {
	public ParcaTests(){
		SceneManager.LoadScene("level1");
	}

	static float hasar(string ad) => bul<Can>(ad).alinanHasar;

	[Fact]
	public void trafoPatlayincaTuzaklarKurulurZombilerGelir(){
		Assert.Null(GameObject.Find("trafoZombi"));
		// Killing the transformer arms the traps, starts the saw animation, freezes the trap's
		// position on all axes and spawns trafoZombi, which was missing before.
		GameObject.Find("trafo").SendMessage("Die");
		Assert.True(bul<tuzakCarpisma>("tuzak1").aktifMi);
		Assert.True(bul<Animation>("tuzak2/testere").enabled);
		Assert.Equal(RigidbodyConstraints.FreezePositionX|RigidbodyConstraints.FreezePositionY|RigidbodyConstraints.FreezePositionZ,bul<Rigidbody>("tuzak1").constraints);
		Assert.NotNull(GameObject.Find("trafoZombi"));
	}

	[Fact]
	public void kuruluTuzakHasarVerirKurulmamisDokunulmazdir(){
		// An unarmed trap does no damage; once armed it deals 200 to zombies, humans and the
		// player alike.
		carp("tuzak1","zombi");
		Assert.Equal(0,hasar("zombi"));
		bul<tuzakCarpisma>("tuzak1").aktifMi=true;
		carp("tuzak1","zombi");
		carp("tuzak1","insan");
		carp("tuzak1","Player");
		Assert.Equal(200,hasar("zombi"));
		Assert.Equal(200,hasar("insan"));
		Assert.Equal(200,hasar("Player"));
	}

	[Fact]
	public void zombiInsanaVeOyuncuyaUlasincaOyunBiter(){
		// Hitting an ordinary object leaves the zombie walking; reaching the human deals 200,
		// stops its NavMeshAgent and marks the game as over.
		carp("zombi","kutu1");
		Assert.True(bul<NavMeshAgent>("zombi").enabled);
		carp("zombi","insan");
		Assert.Equal(200,hasar("insan"));
		Assert.False(bul<NavMeshAgent>("zombi").enabled);
		Assert.True(bul<vp_SimpleAITurret>("zombi").oyunBittiMi);
		carp("zombi","Player");
		Assert.Equal(200,hasar("Player"));
	}

	[Fact]
	public void insanHedefeUlasincaKosmayiBirakir(){
		bul<Animator>("insan").SetBool("kosuyorMu",true);
		// Reaching its target stops both the human's run animation and its agent.
		carp("insanHedef","insan");
		Assert.False(bul<Animator>("insan").GetBool("kosuyorMu"));
		Assert.False(bul<NavMeshAgent>("insan").enabled);
	}

	[Fact]
	public void bonusSesiCalanSesBitinceCalarResim1SaniyeGorunur(){
		bonusSesler sesler=bul<bonusSesler>("bonusSesler");
		AudioSource ses=bul<AudioSource>("bonusSesler");
		Animator resim=bul<Animator>("bonusSesler");
		sesler.headShootCal();
		Assert.Same(sesler.headShootSes,ses.clip);
		Assert.False(resim.GetBool("doubleKillOlduMu"));
		// A sound asked for while another plays waits: the double kill clip and image flag appear
		// only after a second has passed.
		sesler.doubleKillSesCal();
		Assert.Same(sesler.headShootSes,ses.clip);
		Engine.Run(1);
		Assert.Same(sesler.doubleKillSes,ses.clip);
		Assert.True(resim.GetBool("doubleKillOlduMu"));
		sesler.monsterKillSesCal();
		// The image flag clears after about a second, and monster kill follows the double kill
		// clip, playing by 1.6 seconds.
		Engine.Run(1);
		Assert.False(resim.GetBool("doubleKillOlduMu"));
		Assert.Same(sesler.doubleKillSes,ses.clip);
		Engine.Run(0.6);
		Assert.Same(sesler.monsterKillSes,ses.clip);
		Assert.True(ses.isPlaying);
		Assert.True(resim.GetBool("monsterKillOlduMu"));
	}

	[Fact]
	public void bekleyenZombiRastgeleAnimasyonOlunceOlumAnimasyonu(){
		bekletAnimator zombi=bul<bekletAnimator>("zombi");
		Animator animator=bul<Animator>("zombi");
		// Two hundred calls are expected to produce every idle animation number from 0 to 5 and no
		// other.
		var sayilar=Enumerable.Range(0,200).Select(i=>{zombi.rastgeleAnimasyonGetir();return animator.GetInteger("animasyonSayisi");}).Distinct().OrderBy(x=>x);
		Assert.Equal(Enumerable.Range(0,6),sayilar);
		Assert.False(animator.GetBool("olduMu"));
		zombi.olduMu=true;
		zombi.rastgeleAnimasyonGetir();
		Assert.True(animator.GetBool("olduMu"));
	}

	[Fact]
	public void navigasyonOkuHedefineDoner(){
		GameObject ok=GameObject.Find("navigasyonOk");
		Engine.Frame();
		Vector3 yon=ok.transform.rotation*Vector3.forward;
		// The first target lies 40 along x and 25 along z from the arrow, so the flat direction is
		// 40/√2225 ≈ 0.848 and 25/√2225 ≈ 0.530.
		Assert.Equal(40/MathF.Sqrt(40*40+25*25),yon.x,4);
		Assert.Equal(0,yon.y,4);
		Assert.Equal(25/MathF.Sqrt(40*40+25*25),yon.z,4);

		ok.GetComponent<navigasyonOkScript>().navigasyonOkPozisyonVer(GameObject.Find("kutu1").transform);
		// Moving the new target to z = -5 after retargeting turns the arrow to point straight
		// along -z on the next frame.
		GameObject.Find("kutu1").transform.position=new Vector3(0,0,-5);
		Engine.Frame();
		Assert.Equal(-1,(ok.transform.rotation*Vector3.forward).z,4);
	}

	[Fact]
	public void gorevNesnesineVurusYazilir(){
		TextWriter konsol=Console.Out;
		StringWriter yazilan=new StringWriter();
		// Console output is captured to check the hit message, and the original writer is put back
		// in finally even if sending the message throws.
		Console.SetOut(yazilan);
		try {
			GameObject.Find("kutu1").SendMessage("Damage",35f);
		} finally {
			Console.SetOut(konsol);
		}
		Assert.Contains("kupuVurdu : 35",yazilan.ToString());
	}
}
