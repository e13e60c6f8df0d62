/*
 * Builds the level from a fixed set of ten street block objects that already exist in the scene,
 * reused in a per-stage order. Start resets the shared counters and calls
 * Stage(Dialog.CurrentStage) to choose that order. Each time the player enters this trigger, the
 * next block in the order is moved to the NextBlockPosition child and random enemies are spawned
 * on it. Once the order is used up, the ending camera, sound and UI are started. BlockNumber and
 * TheCurrentBlock are static, so other classes can read how far the player has got.
 */
using UnityEngine;

/// <summary>
/// Controls which street block comes next and spawns the enemies on it.
/// </summary>

public class TriggerNextBlock : MonoBehaviour {
	
	/// <summary>
	/// Index into BlockArray of the next block to place. It is reset to 0 in Start and increases by
	/// one on every player entry.
	/// </summary>
	[System.NonSerialized]
	public static int BlockNumber ;
	/// <summary>
	/// Sequence of block numbers from 1 to 10 for the current stage; it is set only by Stage.
	/// </summary>
	private int[] BlockArray;
	/// <summary>
	/// Block most recently placed; every Spawn method looks up its spawn points under this object.
	/// </summary>
	[System.NonSerialized]
	public static GameObject TheCurrentBlock ;
	
	/// <summary>
	/// Prefab pools indexed by the Spawn methods. Soldiers and CivilVehicles are indexed 0 to 3,
	/// TankTruck and ArmyCopter 0 to 1, and Poles only at 0.
	/// </summary>
	public Transform[] Soldiers;
	public Transform[] CivilVehicles;
	public Transform[] TankTruck;
	public Transform[] ArmyCopter;
	public Transform[] Poles;
	
	private Transform ThePlayer;
	
	/// <summary>
	/// Cached block objects, found by name in Awake; NextBlock maps block number n to StreetBlockn.
	/// </summary>
	private GameObject StreetBlock1;
	private GameObject StreetBlock2;
	private GameObject StreetBlock3;
	private GameObject StreetBlock4;
	private GameObject StreetBlock5;
	private GameObject StreetBlock6;
	private GameObject StreetBlock7;
	private GameObject StreetBlock8;
	private GameObject StreetBlock9;
	private GameObject StreetBlock10;
	
	private GameObject SmoothCamera;
	private GameObject IntroCamera;
	private GameObject EndingCamera;
	private GameObject EndingAnimation;
	
	/// <summary>
	/// End-screen UI elements, switched on by EndAnimation.
	/// </summary>
	private GameObject Button;
	private GameObject Letter;
	private GameObject OuterCircle;
	
	/// <summary>
	/// Looks up every scene object by name once here, so OnTriggerEnter and EndAnimation never need
	/// to search the scene.
	/// </summary>
	public virtual void  Awake (){
		StreetBlock1 = GameObject.Find("StreetBlock1");
		StreetBlock2 = GameObject.Find("StreetBlock2");
		StreetBlock3 = GameObject.Find("StreetBlock3");
		StreetBlock4 = GameObject.Find("StreetBlock4");
		StreetBlock5 = GameObject.Find("StreetBlock5");
		StreetBlock6 = GameObject.Find("StreetBlock6");
		StreetBlock7 = GameObject.Find("StreetBlock7");
		StreetBlock8 = GameObject.Find("StreetBlock8");
		StreetBlock9 = GameObject.Find("StreetBlock9");
		StreetBlock10 = GameObject.Find("StreetBlock10");
		
		SmoothCamera = GameObject.Find("SmoothCamera");
		IntroCamera = GameObject.Find("IntroCamera");
		EndingCamera = GameObject.Find("EndingCamera");
		EndingAnimation = GameObject.Find("EndingAnimation");
		
		Button = GameObject.Find ("Button");
		Letter = GameObject.Find ("Letter");
		OuterCircle = GameObject.Find ("OuterCircle");
	}
		
	public virtual void  Start (){
		ThePlayer = GameObject.FindWithTag("ThePlayer").transform;
		
		BlockNumber = 0;
		TheCurrentBlock = GameObject.Find("StreetBlock1");
		
		// Must come after BlockNumber is reset, because OnTriggerEnter reads BlockArray.Length on
		// the first entry.
		Stage(Dialog.CurrentStage);
	}
	
	// Check what Block is suppose to be next, then go to be the next block
	
	public virtual void  OnTriggerEnter ( Collider other  ){ 
		if (other.gameObject.tag == "ThePlayer") {
			
			// Passes the pattern length on to AirPlane on every entry.
			AirPlane.ArrayLength = BlockArray.Length;
			
			// The first entry switches from the intro camera to the follow camera and starts the
			// player's audio. After that the smooth camera stays enabled, so this branch does not
			// run again until EndAnimation turns it off.
			if( !SmoothCamera.camera.enabled ) {
				SmoothCamera.camera.enabled = true;
				IntroCamera.camera.enabled = false;
				Controls.Intro = false;
				ThePlayer.audio.Play();
			}
			
			// With a 9-entry pattern, entries 0 to 8 each place a block. On the tenth entry
			// BlockNumber equals 9, so the ending plays. On later entries only the counter and
			// NextStop change.
			if(BlockNumber < BlockArray.Length)	NextBlock(BlockArray[BlockNumber]);
			if(BlockNumber == BlockArray.Length)	EndAnimation();
			
			BlockNumber += 1;
			
			// Adds one equal share of the screen height per block. For a 1080-pixel screen and 9
			// blocks this is 1080 / 2.13333 / 9, about 56.25 each time.
			AirPlane.NextStop += Screen.height / 2.13333f / BlockArray.Length;

		}
	}
	
	// Set the position and set what is the current block

	public virtual void  NextBlock ( int Block  ){
		
		Transform GetPosition = null;
		// The placement point is a child of this trigger. Moving a block there is what lays the
		// street ahead of the player.
		GetPosition = transform.Find("NextBlockPosition");
		
		// Each branch copies position and rotation, records the block as current and spawns on it.
		// A number outside 1 to 10 places nothing and spawns nothing.
		if (Block == 1){
			StreetBlock1.transform.position = GetPosition.transform.position;
			StreetBlock1.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock1;
			SpawnEnemies();
		}
		
		if(Block == 2){
			StreetBlock2.transform.position = GetPosition.transform.position;
			StreetBlock2.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock2;
			SpawnEnemies();
		}
			
		if (Block == 3){
			StreetBlock3.transform.position = GetPosition.transform.position;
			StreetBlock3.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock3;
			SpawnEnemies();
		}
		if (Block == 4){
			StreetBlock4.transform.position = GetPosition.transform.position;
			StreetBlock4.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock4;
			SpawnEnemies();
		}
		if (Block == 5){
			StreetBlock5.transform.position = GetPosition.transform.position;
			StreetBlock5.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock5;
			SpawnEnemies();
		}
		if (Block == 6){
			StreetBlock6.transform.position = GetPosition.transform.position;
			StreetBlock6.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock6;
			SpawnEnemies();
			}
		if (Block == 7){
			StreetBlock7.transform.position = GetPosition.transform.position;
			StreetBlock7.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock7;
			SpawnEnemies();
			}
		if (Block == 8){
			StreetBlock8.transform.position = GetPosition.transform.position;
			StreetBlock8.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock8;
			SpawnEnemies();
			}
		if (Block == 9){
			StreetBlock9.transform.position = GetPosition.transform.position;
			StreetBlock9.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock9;
			SpawnEnemies();
			}		
		if (Block == 10){
			StreetBlock10.transform.position = GetPosition.transform.position;
			StreetBlock10.transform.rotation = GetPosition.transform.rotation;
			TheCurrentBlock = StreetBlock10;
			SpawnEnemies();
			}
		
	}
	
	// Spawn enemies in the level
	
	public virtual void  SpawnEnemies (){
		
		SpawnCivilVehicles();
		SpawnArmyTruckCopter();
		
		// Civil vehicles and army vehicles come on every block. Poles are added from stage 5,
		// soldiers from stage 10, and tanks and trucks from stage 17.
		if(Dialog.CurrentStage >= 05)
			SpawnPoles();

		if(Dialog.CurrentStage >= 10)
			SpawnSoldiers();
		
		if(Dialog.CurrentStage >= 17)	
			SpawnTankTruck();
	}
	
	public virtual void  SpawnSoldiers (){
		
		// Blocks without a Soldiers group are skipped.
		if(TheCurrentBlock.transform.Find("Soldiers") != null) {
			
			Transform SpawnPosition1 = TheCurrentBlock.transform.Find("Soldiers/SpawnPoint1");
			Transform SpawnPosition2 = TheCurrentBlock.transform.Find("Soldiers/SpawnPoint2");
			Transform SpawnPosition3 = TheCurrentBlock.transform.Find("Soldiers/SpawnPoint3");
			Transform SpawnPosition4 = TheCurrentBlock.transform.Find("Soldiers/SpawnPoint4");
			
			// Random.Range with int arguments excludes the maximum, so both values fall in 0 to 3.
			// One soldier is spawned at one of four points.
			var EnemyModel = Random.Range(0, 4);
			var SpawnPosition = Random.Range(0, 4);
			
			if(SpawnPosition == 0)	Instantiate(Soldiers[EnemyModel], SpawnPosition1.position, SpawnPosition1.rotation); 
			if(SpawnPosition == 1)	Instantiate(Soldiers[EnemyModel], SpawnPosition2.position, SpawnPosition2.rotation); 
			if(SpawnPosition == 2)	Instantiate(Soldiers[EnemyModel], SpawnPosition3.position, SpawnPosition3.rotation);
			if(SpawnPosition == 3)	Instantiate(Soldiers[EnemyModel], SpawnPosition4.position, SpawnPosition4.rotation);
		}
	}
	
	public virtual void  SpawnCivilVehicles (){
		
		// Same pattern as SpawnSoldiers: one random vehicle at one of four random points, and only
		// if the block has a CivilVehicles group.
		if(TheCurrentBlock.transform.Find("CivilVehicles") != null) {
			
			Transform SpawnPosition1 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint1");
			Transform SpawnPosition2 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint2");
			Transform SpawnPosition3 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint3");
			Transform SpawnPosition4 = TheCurrentBlock.transform.Find("CivilVehicles/SpawnPoint4");
			
			var EnemyModel = Random.Range(0, 4);
			var SpawnPosition = Random.Range(0, 4);
			
			if(SpawnPosition == 0)	Instantiate(CivilVehicles[EnemyModel], SpawnPosition1.position, SpawnPosition1.rotation); 
			if(SpawnPosition == 1)	Instantiate(CivilVehicles[EnemyModel], SpawnPosition2.position, SpawnPosition2.rotation); 
			if(SpawnPosition == 2)	Instantiate(CivilVehicles[EnemyModel], SpawnPosition3.position, SpawnPosition3.rotation);
			if(SpawnPosition == 3)	Instantiate(CivilVehicles[EnemyModel], SpawnPosition4.position, SpawnPosition4.rotation);
		}
	}
	
	public virtual void  SpawnTankTruck (){
		
		if(TheCurrentBlock.transform.Find("TankAndTruck") != null) {
		
			Transform SpawnPosition1 = TheCurrentBlock.transform.Find("TankAndTruck/SpawnPoint1");
			Transform SpawnPosition2 = TheCurrentBlock.transform.Find("TankAndTruck/SpawnPoint2");
			Transform SpawnPosition3 = TheCurrentBlock.transform.Find("TankAndTruck/SpawnPoint3");
			Transform SpawnPosition4 = TheCurrentBlock.transform.Find("TankAndTruck/SpawnPoint4");
		
			// The maximum is exclusive, so EnemyModel is 0 or 1 and picks one of two prefabs. The
			// spawn point is still one of four.
			var EnemyModel = Random.Range(0, 2);
			var SpawnPosition = Random.Range(0, 4);
		
			if(SpawnPosition == 0)	Instantiate(TankTruck[EnemyModel], SpawnPosition1.position, SpawnPosition1.rotation); 
			if(SpawnPosition == 1)	Instantiate(TankTruck[EnemyModel], SpawnPosition2.position, SpawnPosition2.rotation); 
			if(SpawnPosition == 2)	Instantiate(TankTruck[EnemyModel], SpawnPosition3.position, SpawnPosition3.rotation);
			if(SpawnPosition == 3)	Instantiate(TankTruck[EnemyModel], SpawnPosition4.position, SpawnPosition4.rotation);
		}
		}
	
	public virtual void  SpawnArmyTruckCopter (){
		
		if(TheCurrentBlock.transform.Find("ArmyTruckCopter") != null) {
			
			Transform SpawnPosition1 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint1");
			Transform SpawnPosition2 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint2");
			Transform SpawnPosition3 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint3");
			Transform SpawnPosition4 = TheCurrentBlock.transform.Find("ArmyTruckCopter/SpawnPoint4");
			
			// One roll picks both the prefab and the point. Rolls 0 and 2 place ArmyCopter[1] at
			// points 1 and 3, and rolls 1 and 3 place ArmyCopter[0] at points 2 and 4.
			var EnemyModel = Random.Range(0, 4);
			
			if(EnemyModel == 0)	Instantiate(ArmyCopter[1], SpawnPosition1.position, SpawnPosition1.rotation); 
			if(EnemyModel == 1)	Instantiate(ArmyCopter[0], SpawnPosition2.position, SpawnPosition2.rotation); 
			if(EnemyModel == 2)	Instantiate(ArmyCopter[1], SpawnPosition3.position, SpawnPosition3.rotation);
			if(EnemyModel == 3)	Instantiate(ArmyCopter[0], SpawnPosition4.position, SpawnPosition4.rotation);
		}
	}
	
	public virtual void  SpawnPoles (){
		
	if(TheCurrentBlock.transform.Find("ElectricPoles") != null) {
		
		Transform SpawnPosition1 = TheCurrentBlock.transform.Find("ElectricPoles/SpawnPoint1");
		Transform SpawnPosition2 = TheCurrentBlock.transform.Find("ElectricPoles/SpawnPoint2");
		
		// Range(0, 1) always returns 0, so Poles[0] is always used. Range(0, 2) chooses between
		// the two pole points.
		var EnemyModel = Random.Range(0, 1);
		var SpawnPosition = Random.Range(0, 2);
		
		if(SpawnPosition == 0)	Instantiate(Poles[EnemyModel], SpawnPosition1.position, SpawnPosition1.rotation); 
		if(SpawnPosition == 1)	Instantiate(Poles[EnemyModel], SpawnPosition2.position, SpawnPosition2.rotation); 
		}
	}
		
	// End Animation; when the last block has been passed
	
	public virtual void  EndAnimation (){
		
		// Swaps the player's sound for the FlyByOutro sound before the cameras change.
		ThePlayer.audio.Stop();
		GameObject.Find("FlyByOutro").audio.Play();
				
		SmoothCamera.camera.enabled = false;
		EndingCamera.camera.enabled = true;
		// Sets Controls.Ending for other classes to read, then plays the ending animation on the
		// ending camera.
		Controls.Ending = true;
		EndingAnimation.animation.Play();
				
		Button.guiTexture.enabled = true;
		Letter.guiText.enabled = true;
		OuterCircle.guiTexture.enabled = true;
		OuterCircle.animation.Play();
	}
	
	// Set new patterns of which block is suppose to be next
		
	public virtual void  Stage ( int CurrentLevel  ){
		// Stages 1 to 30 each assign a fixed pattern, and later stages have longer ones: 9 blocks
		// at stage 1, 35 at stage 24. Every entry must be 1 to 10 for NextBlock to place a block.
		// Any other stage value leaves BlockArray as it was.
		switch(CurrentLevel){
			// Current stage 1
			case 01:
				int[] Array01 = {2, 3, 4, 5, 4, 1, 4 , 3, 4};
				BlockArray = Array01;
				break;
			// Current stage 2
			case 02:
				int[] Array02 = {2, 3, 4, 5, 4, 6, 4 , 3, 5, 3};
				BlockArray = Array02;
				break;
			// Current stage 3
			case 03:
				int[] Array03 = {3, 5, 4, 3, 7, 1, 4 , 5, 2, 4, 2};
				BlockArray = Array03;
				break;
			// Current stage 4
			case 04:
				int[] Array04 = {3, 2, 4, 5, 7, 1, 8 , 5, 2, 4, 2, 3};
				BlockArray = Array04;
				break;
			// Current stage 5
			case 05:
				int[] Array05 = {2, 4, 3, 5, 6, 7, 1 , 3, 5, 8, 6, 3 , 1};
				BlockArray = Array05;
				break;
			// Current stage 6
			case 06:
				int[] Array06 = {4, 1, 5, 10, 1, 3, 6 , 4, 2, 8, 2, 7 , 6, 2};
				BlockArray = Array06;
				break;
			// Current stage 7
			case 07:
				int[] Array07 = {5, 6, 2, 3, 4, 7, 1 , 8, 10, 1, 9, 4 , 5, 4, 3};
				BlockArray = Array07;
				break;
			// Current stage 8
			case 08:
				int[] Array08 = {6, 5, 7, 6, 4, 5, 1 , 2, 9, 7, 1, 4 , 6, 8, 3, 2};
				BlockArray = Array08;
				break;
			// Current stage 9
			case 09:
				int[] Array09 = {7, 6, 2, 9, 1, 5, 4 , 3, 6, 10, 5, 1 , 3, 4, 6, 9, 3};
				BlockArray = Array09;
				break;
			// Current stage 10
			case 10:
				int[] Array10 = {4, 5, 4, 1, 2, 4 , 8, 5, 6, 1 , 5, 4 , 2, 1, 10, 6 , 5, 3};
				BlockArray = Array10;
				break;
			// Current stage 11
			case 11:
				int[] Array11 = {4, 5, 4, 1, 2, 4 , 8, 6, 5, 1 , 5, 4 , 2, 1, 10, 6 , 5, 3, 4};
				BlockArray = Array11;
				break;
			// Current stage 12
			case 12:
				int[] Array12 = {5, 9, 1, 4, 6, 2, 10 , 7, 8, 1, 2, 3, 5 , 6, 4, 8, 6 , 3, 2, 1};
				BlockArray = Array12;
				break;
			// Current stage 13
			case 13:
				int[] Array13 = {3, 5, 7, 1, 3, 4, 8 , 10, 6, 4, 1 , 2, 5, 6, 7, 1 , 6, 5, 9, 1 , 6, 4};
				BlockArray = Array13;
				break;
			// Current stage 14
			case 14:
				int[] Array14 = {2, 3, 4, 5, 7, 4, 8 , 4, 9, 4 , 10, 1 , 5, 2, 3 , 6, 8, 1 , 2, 3, 4 , 5, 6};
				BlockArray = Array14;
				break;
			// Current stage 15
			case 15:
				int[] Array15 = {8, 1, 5, 9, 1, 4 , 3 , 6, 5, 10, 1, 2 , 3, 4,9 , 8, 7 , 6, 5, 3 , 2, 1, 4 , 5, 3};
				BlockArray = Array15;
				break;
			// Current stage 16
			case 16:
				int[] Array16 = {3, 1, 5, 6 , 7 , 9 , 6 , 3, 2 , 5, 4 , 1 , 8 , 10, 1 , 7 , 5, 3 , 7 , 6 , 3 , 2 , 1 , 4 , 5, 8};
				BlockArray = Array16;
				break;
			// Current stage 17
			case 17:
				int[] Array17 = {2, 3, 7 , 1 , 4 , 5, 3 , 2 , 7 , 1 , 4, 7 , 8, 6 , 10, 1 , 2, 3 , 7 , 6 , 10, 1 , 4, 3 , 2 , 1 , 4};
				BlockArray = Array17;
				break;
			// Current stage 18
			case 18:
				int[] Array18 = {2, 3, 5, 6, 7, 6, 8, 1, 9, 6, 2, 3, 4, 6, 5, 10, 6, 2, 5, 8, 1, 6, 5, 2, 4, 7, 1, 2, 3};
				BlockArray = Array18;
				break;
			// Current stage 19
			case 19:
				int[] Array19 = {5, 3, 2, 7, 1, 9, 8, 6, 4, 3, 2, 1, 7, 6, 8, 4, 9, 1, 3, 5, 10, 1, 2, 3, 7, 6, 3, 5, 1, 6, 7};
				BlockArray = Array19;
				break;
			// Current stage 20
			case 20:
				int[] Array20 = {2, 3, 5, 4, 7, 6, 8, 1, 5, 10, 1, 6 , 3, 4, 6, 5, 8, 6, 1 , 4, 3, 1 , 2 , 5, 6, 9, 1 , 10 , 1 , 5, 6, 7};
				BlockArray = Array20;
				break;
			// Current stage 21
			case 21:
				int[] Array21 = {3, 4, 9, 6, 5, 1, 2, 4, 3, 7, 1, 8, 1, 5, 10, 6, 4, 5, 7, 6, 3, 4, 5, 8, 7, 1, 3, 4, 2, 7, 1, 4, 5};
				BlockArray = Array21;
				break;
			// Current stage 22
			case 22:
				int[] Array22 = {4, 2, 3, 5, 7, 6, 10, 1, 9, 1, 2, 5, 6, 4, 9, 7, 1, 2, 5, 3, 6, 4, 8, 1, 3, 4, 6, 5, 1, 7, 8, 10, 1};
				BlockArray = Array22;
				break;
			// Current stage 23
			case 23:
				int[] Array23 = {10, 1, 2, 3, 4, 5, 6, 7, 8, 10, 9, 1, 4, 5, 3, 2, 6, 4, 5, 2, 7, 9, 1, 3, 4, 6, 5, 8, 10, 6, 5, 6, 5};
				BlockArray = Array23;
				break;
			// Current stage 24
			case 24:
				int[] Array24 = {5, 6, 4, 5, 6, 4, 7, 6, 5, 4, 6, 5, 8, 6, 5, 1, 2, 3, 4, 5, 6, 5, 4, 3, 2, 1, 9, 7, 6, 5, 4, 2, 3, 1, 2};
				BlockArray = Array24;
				break;
			// Current stage 25
			case 25:
				int[] Array25 = {7, 6, 5, 1, 10, 1, 9, 6, 5, 2, 1, 3, 4, 1, 7, 8, 1, 6, 4, 3, 6, 5, 10, 6, 4, 8, 5, 7, 6, 5, 4, 2, 3, 4};
				BlockArray = Array25;
				break;
			// Current stage 26
			case 26:
				int[] Array26 = {4, 2, 5, 7, 8, 6, 1, 2, 3, 4, 5, 8, 10, 1, 4, 3, 5, 2, 3, 9, 6, 4, 2, 6, 5, 2, 8, 1, 3, 2, 4, 9, 1, 8, 3};
				BlockArray = Array26;
				break;
			// Current stage 27
			case 27:
				int[] Array27 = {2, 4, 3, 5, 2, 3, 1, 8, 6, 9, 1, 4, 5, 2, 4, 3, 5, 3, 1, 3, 5, 7, 6, 5, 9, 1, 3, 4, 2, 7, 5, 10, 8, 1, 4};
				BlockArray = Array27;
				break;
			// Current stage 28
			case 28:
				int[] Array28 = {3, 5, 4, 2, 8, 7, 10, 1, 2, 3, 4, 2, 3, 8, 10, 6, 1, 4, 3, 5, 2, 9, 7, 8, 10, 1, 3, 2, 4, 5, 4, 1, 2, 3};
				BlockArray = Array28;
				break;
			// Current stage 29
			case 29:
				int[] Array29 = {8, 6, 7, 1, 4, 3, 2, 5, 6, 4, 3, 2, 1, 8, 7, 10, 8, 7, 1, 3, 4, 2, 5, 7, 6, 4, 5, 2, 3, 9, 1, 7, 1, 4, 2};
				BlockArray = Array29;
				break;
			// Current stage 30
			case 30:
				int[] Array30 = {4, 5, 3, 2, 4, 5, 3, 2, 1, 7, 9, 10, 8, 7, 1, 2, 3, 6, 4, 5, 8, 6, 3, 2, 4, 5, 1, 7, 8, 1, 2, 4, 3, 6, 5};
				BlockArray = Array30;
				break;
		}
	}
}
