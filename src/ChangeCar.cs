/*
 * Runs a car selection and purchase screen: one element of Cars is active at a time, its stats
 * fill UI Text labels, and locked cars can be bought with money or crystals. All state lives in
 * PlayerPrefs: an ownership flag under each bare index key "0" to "7", stats under keys prefixed
 * by that index, balances under "PlayerMoney" and "PlayerCrystal", and the chosen car under
 * "currentCar". Awake seeds missing keys from each car's prefab. Next and Prev then step the
 * static index i and switch between owned and locked layouts. BuyItem and BuyWithCrystal charge
 * the price written into the labels, and CarAttribute copies the chosen car's stats into
 * unprefixed keys.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Next, Prev, BuyItem and BuyWithCrystal fetch an UpgradeCarScript from this same GameObject with
/// GetComponent and call it straight away. That component therefore has to sit beside this one.
/// </summary>
public class ChangeCar : MonoBehaviour {

	/// <summary>
	/// Both money labels always get the same balance text, in Awake and in BuyItem. BuyWithCrystal
	/// leaves them unchanged.
	/// </summary>
	public Text playerMoney;
	public Text playerMoney2;
	/// <summary>
	/// Written only in Awake and in BuyWithCrystal, from the "PlayerCrystal" key.
	/// </summary>
	public Text playerCrystal;
	/// <summary>
	/// Shown when the browsed car's ownership key is not 1. Hidden when an owned car is reached or
	/// the car is bought.
	/// </summary>
	public GameObject carLock;
	/// <summary>
	/// Element N must be the car whose PlayerPrefs keys use prefix N, because every method pairs
	/// the array index with that prefix. Next and Prev also pick their branches by each element's
	/// name, so a name other than "0" to "7" runs none of them. As a serialized field, the
	/// Inspector's array replaces the size-8 array created here.
	/// </summary>
	public GameObject[] Cars = new GameObject[8];
	/// <summary>
	/// Index of the car on display. Because it is static, every instance shares it and it keeps its
	/// value across scene loads. Awake resets it to currentCar and Next and Prev move it by one.
	/// BuyItem, BuyWithCrystal and ApplyCarChange act on whatever car it names.
	/// </summary>
	private static int i = 0;
	/// <summary>
	/// The stat labels from here to turbo are written by Awake, Update_Car_Attirbute_In_InfoPanel
	/// and the branches of Next and Prev. Whichever of these runs last decides their text.
	/// </summary>
	public Text wheelType;
	public Text totalGear;
	public Text maxEngineTorque;
	public Text maxBreakTorque;
	public Text maxSpeed;
	public Text revLimiter;
	public Text NosAmount;
	public Text turbo;
	/// <summary>
	/// Follows i on every step, owned or not. It is the prefix Update_Car_Attirbute_In_InfoPanel
	/// reads, and it differs from currentCar while a locked car is on display.
	/// </summary>
	public int selecedCar;
	/// <summary>
	/// The car that CarAttribute copies and saves. Next and Prev set it only when they land on a
	/// car whose ownership key is 1, and the purchase methods set it right after writing that key.
	/// ApplyCarChange copies i into it without looking at that key.
	/// </summary>
	public int currentCar;
	/// <summary>
	/// Its text is the money amount BuyItem converts and deducts, so it must hold a plain integer
	/// for the car at i when buying. Next and Prev write a number here for locked cars and empty it
	/// for owned ones.
	/// </summary>
	public Text carPrice;
	/// <summary>
	/// Its text is the crystal amount BuyWithCrystal converts and deducts. Locked branches of Next
	/// and Prev write it and also activate its parent object, so the label can actually show.
	/// </summary>
	public Text carPriceCrystal;
	/// <summary>
	/// Purchase-with-crystals control, shown on most locked branches and hidden after any purchase
	/// or on an owned car.
	/// </summary>
	public GameObject buyingWithCrystal;
	/// <summary>
	/// Visible only while an owned car is on display or right after a purchase.
	/// </summary>
	public GameObject customizeButton;

	/// <summary>
	/// Unity calls Awake before any Start, so the keys seeded here exist before the buttons reach
	/// Next, Prev or the buy methods. The order matters: the selection and balances load first,
	/// then missing car data is captured, and only then is the panel filled from those captured
	/// keys.
	/// </summary>
	void Awake(){

		// A first launch has no "currentCar" key. Car 0 then becomes both current and selected,
		// and the key is written at once.
		if (!PlayerPrefs.HasKey ("currentCar")) {
			PlayerPrefs.SetInt ("currentCar", 0);
			currentCar = 0;
			selecedCar = 0;
		} else {
			// selecedCar starts equal to the stored car, so the first panel fill shows the car
			// that is also current.
			currentCar = PlayerPrefs.GetInt ("currentCar");
			selecedCar = currentCar;
		}
		// Only the current car stays visible. The loop variable hides the static i, which is
		// assigned further down.
		for (int i = 0; i < Cars.Length; i++) {
			if (i == currentCar)
				Cars [i].SetActive (true);
			else
				Cars [i].SetActive (false);
		}


		// A new player starts with 1000 money and, just below, 5 crystals. Existing balances are
		// shown as stored.
		if (!PlayerPrefs.HasKey ("PlayerMoney")) {
			
			PlayerPrefs.SetInt ("PlayerMoney", 1000);
			playerMoney.text = "1000";
			playerMoney2.text = "1000";
		} else {
			playerMoney.text = PlayerPrefs.GetInt ("PlayerMoney").ToString();
			playerMoney2.text = PlayerPrefs.GetInt ("PlayerMoney").ToString();
		}
		if (!PlayerPrefs.HasKey ("PlayerCrystal")) {

			PlayerPrefs.SetInt ("PlayerCrystal", 5);
			playerCrystal.text = "5";
		} else {
			playerCrystal.text = PlayerPrefs.GetInt("PlayerCrystal").ToString();
		}
			// The bare index key is both the ownership flag and the marker that this car's stats
			// were already captured. Each block below therefore runs once per device unless that
			// key is deleted. Car 0 is seeded as owned with 1, every other car as locked with 0.
			if (!PlayerPrefs.HasKey("0"))
			{	
				PlayerPrefs.SetInt("0", 1);
				
				// A temporary copy of the prefab is spawned only to read its RCC_CarControllerV3
				// settings, and it is destroyed at the end of the block. A prefab edited later
				// does not change the stats on a device that already holds these keys.
				GameObject car=Instantiate(Resources.Load("OY_CarResource/0", typeof(GameObject))) as GameObject;
                car.transform.position= new Vector3(0,0,0);
                
                // The wheel choice is stored as its ToString text, and the panel later shows that
                // text unchanged.
                PlayerPrefs.SetString("0wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
                PlayerPrefs.SetInt("0totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
                PlayerPrefs.SetFloat("0maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
                PlayerPrefs.SetFloat("0maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
                PlayerPrefs.SetFloat("0maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                // The rev limiter and turbo are stored as flags of 1 or 0. CarAttribute copies
                // them as they are, and Update_Car_Attirbute_In_InfoPanel turns them back into
                // text.
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                PlayerPrefs.SetInt("0revLimiter", 1);
                else
                    PlayerPrefs.SetInt("0revLimiter", 0);

                // The NOS amount is not read from the prefab. A car with useNOS gets a fixed
                // amount for its index: 10 here, then 20, 30, 40, 60, 60, 70 and 80 for cars 1 to
                // 7. Every other car gets 0.
                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("0Nos", 10);
                else
                    PlayerPrefs.SetInt("0Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("0turbo", 1);
                else
                    PlayerPrefs.SetInt("0turbo", 0);

                // Unity destroys the object at the end of the frame, so the copy stays briefly at
                // the origin where it was placed.
                Destroy(car); 
			}

			// Car 1 is seeded locked, so Next and Prev show its prices until BuyItem or
			// BuyWithCrystal writes 1 to its key.
			if (!PlayerPrefs.HasKey("1"))
			{	
				PlayerPrefs.SetInt("1", 0);

				GameObject car=Instantiate(Resources.Load("OY_CarResource/1", typeof(GameObject))) as GameObject;
                car.transform.position= new Vector3(0,0,0);

                PlayerPrefs.SetString("1wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
                PlayerPrefs.SetInt("1totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
                PlayerPrefs.SetFloat("1maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
                PlayerPrefs.SetFloat("1maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
                PlayerPrefs.SetFloat("1maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                    PlayerPrefs.SetInt("1revLimiter", 1);
                else
                    PlayerPrefs.SetInt("1revLimiter", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("1Nos", 20);
                else
                    PlayerPrefs.SetInt("1Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("1turbo", 1);
                else
                    PlayerPrefs.SetInt("1turbo", 0);

                Destroy(car);
			}
		
			// Same capture as the blocks above, under prefix 2, with 30 NOS if the prefab uses
			// NOS.
			if (!PlayerPrefs.HasKey("2"))
			{	
				PlayerPrefs.SetInt("2", 0);

				GameObject car=Instantiate(Resources.Load("OY_CarResource/2", typeof(GameObject))) as GameObject;
                car.transform.position = new Vector3(0,0,0);
                PlayerPrefs.SetString("2wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
                PlayerPrefs.SetInt("2totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
                PlayerPrefs.SetFloat("2maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
                PlayerPrefs.SetFloat("2maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
                PlayerPrefs.SetFloat("2maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                    PlayerPrefs.SetInt("2revLimiter", 1);
                else
                    PlayerPrefs.SetInt("2revLimiter", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("2Nos", 30);
                else
                    PlayerPrefs.SetInt("2Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("2turbo", 1);
                else
                    PlayerPrefs.SetInt("2turbo", 0);

                Destroy(car);
			}

			// Same capture under prefix 3, with 40 NOS if the prefab uses NOS.
			if (!PlayerPrefs.HasKey("3"))
			{	
				PlayerPrefs.SetInt("3", 0);

				GameObject car=Instantiate(Resources.Load("OY_CarResource/3", typeof(GameObject))) as GameObject;
                car.transform.position = new Vector3(0,0,0);
                PlayerPrefs.SetString("3wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
                PlayerPrefs.SetInt("3totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
                PlayerPrefs.SetFloat("3maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
                PlayerPrefs.SetFloat("3maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
                PlayerPrefs.SetFloat("3maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                    PlayerPrefs.SetInt("3revLimiter", 1);
                else
                    PlayerPrefs.SetInt("3revLimiter", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("3Nos", 40);
                else
                    PlayerPrefs.SetInt("3Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("3turbo", 1);
                else
                    PlayerPrefs.SetInt("3turbo", 0);

                Destroy(car);
			}

			// Same capture under prefix 4, with 60 NOS if the prefab uses NOS.
			if (!PlayerPrefs.HasKey("4"))
			{	
				PlayerPrefs.SetInt("4", 0);

				GameObject car=Instantiate(Resources.Load("OY_CarResource/4", typeof(GameObject))) as GameObject;
                car.transform.position= new Vector3(0,0,0);
                PlayerPrefs.SetString("4wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
                PlayerPrefs.SetInt("4totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
                PlayerPrefs.SetFloat("4maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
                PlayerPrefs.SetFloat("4maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
                PlayerPrefs.SetFloat("4maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                    PlayerPrefs.SetInt("4revLimiter", 1);
                else
                    PlayerPrefs.SetInt("4revLimiter", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("4Nos", 60);
                else
                    PlayerPrefs.SetInt("4Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("4turbo", 1);
                else
                    PlayerPrefs.SetInt("4turbo", 0);

                Destroy(car);
			}

			// Same capture under prefix 5, also with 60 NOS if the prefab uses NOS.
			if (!PlayerPrefs.HasKey("5"))
			{	
				PlayerPrefs.SetInt("5", 0);

				GameObject car=Instantiate(Resources.Load("OY_CarResource/5", typeof(GameObject))) as GameObject;
                car.transform.position= new Vector3(0,0,0);
                PlayerPrefs.SetString("5wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
                PlayerPrefs.SetInt("5totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
                PlayerPrefs.SetFloat("5maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
                PlayerPrefs.SetFloat("5maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
                PlayerPrefs.SetFloat("5maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                    PlayerPrefs.SetInt("5revLimiter", 1);
                else
                    PlayerPrefs.SetInt("5revLimiter", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("5Nos", 60);
                else
                    PlayerPrefs.SetInt("5Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("5turbo", 1);
                else
                    PlayerPrefs.SetInt("5turbo", 0);

                Destroy(car);
			}

			// Same capture under prefix 6, with 70 NOS if the prefab uses NOS.
			if (!PlayerPrefs.HasKey("6"))
			{	
				PlayerPrefs.SetInt("6", 0);

				GameObject car=Instantiate(Resources.Load("OY_CarResource/6", typeof(GameObject))) as GameObject;
                car.transform.position= new Vector3(0,0,0);
                PlayerPrefs.SetString("6wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
                PlayerPrefs.SetInt("6totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
                PlayerPrefs.SetFloat("6maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
                PlayerPrefs.SetFloat("6maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
                PlayerPrefs.SetFloat("6maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                    PlayerPrefs.SetInt("6revLimiter", 1);
                else
                    PlayerPrefs.SetInt("6revLimiter", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("6Nos", 70);
                else
                    PlayerPrefs.SetInt("6Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("6turbo", 1);
                else
                    PlayerPrefs.SetInt("6turbo", 0);

                Destroy(car);
			}

			// Same capture under prefix 7, with 80 NOS if the prefab uses NOS. This is the last
			// index any method in this class reads.
			if (!PlayerPrefs.HasKey("7"))
			{	
				PlayerPrefs.SetInt("7", 0);

				GameObject car=Instantiate(Resources.Load("OY_CarResource/7", typeof(GameObject))) as GameObject;
                car.transform.position= new Vector3(0,0,0);
				PlayerPrefs.SetString("7wheelType", car.GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString());
				PlayerPrefs.SetInt("7totalGear", car.GetComponent<RCC_CarControllerV3>().totalGears);
				PlayerPrefs.SetFloat("7maxEngineTorque", car.GetComponent<RCC_CarControllerV3>().engineTorque);
				PlayerPrefs.SetFloat("7maxBreakTorque", car.GetComponent<RCC_CarControllerV3>().brakeTorque);
				PlayerPrefs.SetFloat("7maxSpeed", car.GetComponent<RCC_CarControllerV3>().maxspeed);
                if(car.GetComponent<RCC_CarControllerV3>().useRevLimiter)
                    PlayerPrefs.SetInt("7revLimiter", 1);
                else
                    PlayerPrefs.SetInt("7revLimiter", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useNOS)
                    PlayerPrefs.SetInt("7Nos", 80);
                else
                    PlayerPrefs.SetInt("7Nos", 0);

                if(car.GetComponent<RCC_CarControllerV3>().useTurbo)
                    PlayerPrefs.SetInt("7turbo", 1);
                else
                    PlayerPrefs.SetInt("7turbo", 0);

                Destroy(car);
			}



		// The browsing index starts on the stored car, so the first Next or Prev steps from it.
		i = currentCar;
		// This first fill reads the stored keys of selecedCar, which equals currentCar at this
		// point.
		Update_Car_Attirbute_In_InfoPanel ();
		// These lines read the live component of the displayed car instead of PlayerPrefs. The
		// panel call below overwrites all of them.
		wheelType.text = Cars[i].GetComponent<RCC_CarControllerV3>()._wheelTypeChoise.ToString();
		totalGear.text = Cars[i].GetComponent<RCC_CarControllerV3>().totalGears.ToString();
		maxEngineTorque.text = Cars[i].GetComponent<RCC_CarControllerV3>().engineTorque.ToString();
		maxBreakTorque.text= Cars[i].GetComponent<RCC_CarControllerV3>().brakeTorque.ToString();
		// Shows "True" or "False", the same words the panel method produces from the stored flag.
		revLimiter.text= Cars[i].GetComponent<RCC_CarControllerV3>().useRevLimiter.ToString();
		if (Cars [i].GetComponent<RCC_CarControllerV3> ().useNOS) {
			// The NOS amount comes from the stored key, not from the live component, even inside
			// this live-component block.
			NosAmount.text = PlayerPrefs.GetInt (i + "Nos").ToString ();

		}
		else{
			NosAmount.text = "-";
		}
		if (Cars [i].GetComponent<RCC_CarControllerV3> ().useTurbo) {
			turbo.text = "+";

		}	
		else{
			turbo.text = "-";
		}
		maxSpeed.text = Cars[i].GetComponent<RCC_CarControllerV3>().maxspeed.ToString();

		// Once this runs, the NOS label shows the stored number instead of the dash set above. For
		// a car seeded without NOS that number is 0.
		Update_Car_Attirbute_In_InfoPanel ();
	}
		
	/// <summary>
	/// Moves one car forward and stops at the last element without wrapping; at the end nothing
	/// changes. An owned car becomes current at once and is saved through CarAttribute. A locked
	/// car shows its prices and leaves currentCar on the last owned car. For example, going from
	/// owned car 1 to locked car 2 sets i and selecedCar to 2, keeps currentCar at 1, and writes
	/// 5000 and 15 into the price labels.
	/// </summary>
	public void Next(){
		if (i < Cars.Length - 1) {
			Cars [i].SetActive (false);
			Cars [i+1].SetActive (true);
			i++;
			selecedCar = i;
			// The refresh runs before the ownership check, so the panel already shows the new
			// car's stored stats whichever branch follows. Some labels are then rewritten again
			// below.
			Update_Car_Attirbute_In_InfoPanel ();
			// UpgradeCarScript gets the browsed index here. For an owned car it gets the same
			// index again below, together with its currentCar.
			gameObject.GetComponent<UpgradeCarScript> ().ChangeUpgaredePriceText (selecedCar);
			// PlayerPrefs.GetInt returns 0 for a missing key, so a car whose key was never seeded
			// takes the locked path.
			if (PlayerPrefs.GetInt (i.ToString()) == 1) {

				customizeButton.SetActive (true);
				carLock.SetActive (false);
				// Owned cars get an empty price text. Only the locked branches write a number back
				// into this label.
				carPrice.text = string.Empty;
				// Landing on an owned car selects it without any separate confirmation.
				// CarAttribute then copies its stats and saves it under "currentCar".
				currentCar = i;
				gameObject.GetComponent<UpgradeCarScript> ().currentCar = currentCar;
				gameObject.GetComponent<UpgradeCarScript> ().ChangeUpgaredePriceText (currentCar);
				CarAttribute ();
				// Branches are chosen by the GameObject's name, not by i, so they run only when
				// the element's name is its index string. In these owned branches the turbo label
				// gets the stored 0 or 1 and NOS the stored amount, replacing the "+" or "-" the
				// refresh wrote.
				if(Cars[i].name=="0"){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("0wheelType");
					totalGear.text = PlayerPrefs.GetInt ("0totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("0maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("0maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("0Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("0turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("0maxSpeed").ToString ();
				}
				else if(Cars[i].name=="1" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("1wheelType");
					totalGear.text = PlayerPrefs.GetInt ("1totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("1maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("1maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("1Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("1turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("1maxSpeed").ToString ();


				}
				else if(Cars[i].name=="2" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("2wheelType");
					totalGear.text = PlayerPrefs.GetInt ("2totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("2maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("2maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("2Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("2turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("2maxSpeed").ToString ();

				}
				else if(Cars[i].name=="3" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("3wheelType");
					totalGear.text = PlayerPrefs.GetInt ("3totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("3maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("3maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("3Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("3turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("3maxSpeed").ToString ();

				}
				else if(Cars[i].name=="4" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("4wheelType");
					totalGear.text = PlayerPrefs.GetInt ("4totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("4maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("4maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("4Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("4turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("4maxSpeed").ToString ();

				}
				else if(Cars[i].name=="5" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("5wheelType");
					totalGear.text = PlayerPrefs.GetInt ("5totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("5maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("5maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("5Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("5turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("5maxSpeed").ToString ();

				}
				else if(Cars[i].name=="6" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("6wheelType");
					totalGear.text = PlayerPrefs.GetInt ("6totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("6maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("6maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("6Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("6turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("6maxSpeed").ToString ();

				}
				else if(Cars[i].name=="7" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("7wheelType");
					totalGear.text = PlayerPrefs.GetInt ("7totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("7maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("7maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("7Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("7turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("7maxSpeed").ToString ();

				}
				
			}
			else {
				// Locked path: customization is hidden. currentCar, UpgradeCarScript's currentCar
				// and the "currentCar" key all keep the last owned car, so leaving the screen here
				// keeps that car chosen.
				customizeButton.SetActive (false);

				carLock.SetActive (true);
				// Car 0 has no price. On the locked path its price label is only hidden, and its
				// text is left as it was.
				if(Cars[i].name=="0"){
					carPrice.gameObject.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("0wheelType");
					totalGear.text = PlayerPrefs.GetInt ("0totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("0maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("0maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("0Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("0turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("0maxSpeed").ToString ();
				}
				else if(Cars[i].name=="1" && PlayerPrefs.GetInt(i.ToString())==0){
					// This label holds the amount BuyItem deducts, and the crystal label the
					// amount BuyWithCrystal deducts. Car 1 therefore costs 2000 money or 10
					// crystals. The branches below follow the same pattern with their own pair of
					// numbers.
					carPrice.text = "2000";
					carPrice.gameObject.SetActive (true);
					// The crystal price sits under a parent object. That parent is switched on as
					// well, because a child of an inactive parent stays hidden.
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "10";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("1wheelType");
					totalGear.text = PlayerPrefs.GetInt ("1totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("1maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("1maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("1Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("1turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("1maxSpeed").ToString ();

				}
				else if(Cars[i].name=="2" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 2 costs 5000 money or 15 crystals.
					carPrice.text = "5000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.gameObject.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "15";
					buyingWithCrystal.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("2wheelType");
					totalGear.text = PlayerPrefs.GetInt ("2totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("2maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("2maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("2Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("2turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("2maxSpeed").ToString ();


				}
				else if(Cars[i].name=="3" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 3 costs 10000 money or 25 crystals.
					carPrice.text = "10000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "25";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("3wheelType");
					totalGear.text = PlayerPrefs.GetInt ("3totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("3maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("3maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("3Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("3turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("3maxSpeed").ToString ();


				}
				else if(Cars[i].name=="4" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 4 costs 17500 money or 50 crystals.
					carPrice.text = "17500";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "50";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("4wheelType");
					totalGear.text = PlayerPrefs.GetInt ("4totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("4maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("4maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("4Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("4turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("4maxSpeed").ToString ();


				}
				else if(Cars[i].name=="5" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 5 costs 25000 money or 75 crystals.
					carPrice.text = "25000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "75";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("5wheelType");
					totalGear.text = PlayerPrefs.GetInt ("5totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("5maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("5maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("5Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("5turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("5maxSpeed").ToString ();


				}
				else if(Cars[i].name=="6" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 6 costs 50000 money or 100 crystals.
					carPrice.text = "50000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "100";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("6wheelType");
					totalGear.text = PlayerPrefs.GetInt ("6totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("6maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("6maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("6Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("6turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("6maxSpeed").ToString ();


				}
				else if(Cars[i].name=="7" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 7 costs 100000 money or 220 crystals, the highest pair in the table.
					carPrice.text = "100000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "220";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("7wheelType");
					totalGear.text = PlayerPrefs.GetInt ("7totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("7maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("7maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("7Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("7turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("7maxSpeed").ToString ();

				}
	
			}
		
		}
	}

	/// <summary>
	/// Mirror of Next: it moves one car back and stops at index 0. The upper bound also keeps any i
	/// at or past the array length from indexing Cars. The owned and locked paths follow the same
	/// scheme as Next, with the differences noted below.
	/// </summary>
	public void Prev(){
		if (i > 0 && i < Cars.Length) {
			Cars [i].SetActive (false);
			Cars [i-1].SetActive (true);
			i--;
			selecedCar = i;
			Update_Car_Attirbute_In_InfoPanel ();
			gameObject.GetComponent<UpgradeCarScript> ().ChangeUpgaredePriceText (selecedCar);

			// Same ownership test as in Next: only a stored 1 counts as owned, and a missing key
			// reads as 0.
			if (PlayerPrefs.GetInt (i.ToString()) == 1) {

				customizeButton.SetActive (true);
				carLock.SetActive (false);
				carPrice.text = string.Empty;
				// As in Next, stepping back onto an owned car makes it current and pushes it to
				// UpgradeCarScript before CarAttribute saves it.
				currentCar = i;
				gameObject.GetComponent<UpgradeCarScript> ().currentCar = currentCar;
				gameObject.GetComponent<UpgradeCarScript> ().ChangeUpgaredePriceText (currentCar);

				CarAttribute ();
				// For owned car 0, the crystal label is hidden and set to a single space. This
				// branch leaves carPrice active or inactive as it was; its text was already
				// emptied above.
				if(Cars[i].name=="0"){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPriceCrystal.text = " ";
					wheelType.text = PlayerPrefs.GetString ("0wheelType");
					totalGear.text = PlayerPrefs.GetInt ("0totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("0maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("0maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("0Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("0turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("0maxSpeed").ToString ();

				}
				else if(Cars[i].name=="1" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("1wheelType");
					totalGear.text = PlayerPrefs.GetInt ("1totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("1maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("1maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("1Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("1turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("1maxSpeed").ToString ();


				}
				else if(Cars[i].name=="2" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("2wheelType");
					totalGear.text = PlayerPrefs.GetInt ("2totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("2maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("2maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("2Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("2turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("2maxSpeed").ToString ();

				}
				else if(Cars[i].name=="3" && PlayerPrefs.GetInt(i.ToString())==1){
					
					// For owned cars 3 and 6 this chain only hides the purchase widgets. Their
					// stat labels keep the refresh's values, so turbo shows "+" or "-" rather than
					// 0 or 1.
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);

				}
				else if(Cars[i].name=="4" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("4wheelType");
					totalGear.text = PlayerPrefs.GetInt ("4totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("4maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("4maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("4Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("4turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("4maxSpeed").ToString ();


				}
				else if(Cars[i].name=="5" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("5wheelType");
					totalGear.text = PlayerPrefs.GetInt ("5totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("5maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("5maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("5Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("5turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("5maxSpeed").ToString ();


				}
				else if(Cars[i].name=="6" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
				}
				else if(Cars[i].name=="7" && PlayerPrefs.GetInt(i.ToString())==1){
					buyingWithCrystal.SetActive (false);
					carPriceCrystal.gameObject.SetActive (false);
					carPrice.gameObject.SetActive (false);
					carLock.SetActive (false);
					wheelType.text = PlayerPrefs.GetString ("7wheelType");
					totalGear.text = PlayerPrefs.GetInt ("7totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("7maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("7maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("7Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("7turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("7maxSpeed").ToString ();



				}

			} else {
				// As in Next, the locked path leaves currentCar and the "currentCar" key on the
				// last owned car.
				customizeButton.SetActive (false);
				carLock.SetActive (true);
				if(Cars[i].name=="0"){
					carPrice.gameObject.SetActive (false);
					// Car 0 on this locked path gets the price text "0" while its label stays
					// hidden.
					carPrice.text="0";
					wheelType.text = PlayerPrefs.GetString ("0wheelType");
					totalGear.text = PlayerPrefs.GetInt ("0totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("0maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("0maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("0Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("0turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("0maxSpeed").ToString ();
				}
				else if(Cars[i].name=="1" && PlayerPrefs.GetInt(i.ToString())==0){
					
					// Car 1 costs 2000 money or 10 crystals, the same pair Next writes.
					carPrice.text = "2000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.text = "10";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("1wheelType");
					totalGear.text = PlayerPrefs.GetInt ("1totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("1maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("1maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("1Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("1turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("1maxSpeed").ToString ();


				}
				else if(Cars[i].name=="2" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 2 costs 5000 money or 15 crystals.
					carPrice.text = "5000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.text = "15";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("2wheelType");
					totalGear.text = PlayerPrefs.GetInt ("2totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("2maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("2maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("2Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("2turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("2maxSpeed").ToString ();


				}
				else if(Cars[i].name=="3" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 3 costs 10000 money or 25 crystals.
					carPrice.text = "10000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.text = "25";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("3wheelType");
					totalGear.text = PlayerPrefs.GetInt ("3totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("3maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("3maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("3Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("3turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("3maxSpeed").ToString ();


				}
				else if(Cars[i].name=="4" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 4 costs 17500 money or 50 crystals.
					carPrice.text = "17500";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.text = "50";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("4wheelType");
					totalGear.text = PlayerPrefs.GetInt ("4totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("4maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("4maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("4Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("4turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("4maxSpeed").ToString ();


				}
				else if(Cars[i].name=="5" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 5 costs 25000 money or 75 crystals.
					carPrice.text = "25000";
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.text = "75";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("5wheelType");
					totalGear.text = PlayerPrefs.GetInt ("5totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("5maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("5maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("5Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("5turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("5maxSpeed").ToString ();


				}
				else if(Cars[i].name=="6" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 6 costs 50000 money or 100 crystals.
					carPrice.text = "50000";
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					carPriceCrystal.text = "100";
					carPriceCrystal.gameObject.SetActive (true);
					buyingWithCrystal.SetActive (true);

					carPrice.gameObject.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("6wheelType");
					totalGear.text = PlayerPrefs.GetInt ("6totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("6maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("6maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("6Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("6turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("6maxSpeed").ToString ();


				}
				else if(Cars[i].name=="7" && PlayerPrefs.GetInt(i.ToString())==0){
					// Car 7's money price is 100000, matching Next.
					carPrice.text = "100000";
					carPriceCrystal.gameObject.SetActive (true);
					carPrice.gameObject.SetActive (true);
					carPriceCrystal.transform.parent.gameObject.SetActive (true);
					wheelType.text = PlayerPrefs.GetString ("7wheelType");
					totalGear.text = PlayerPrefs.GetInt ("7totalGear").ToString ();
					maxEngineTorque.text = PlayerPrefs.GetFloat ("7maxEngineTorque").ToString ();
					maxBreakTorque.text = PlayerPrefs.GetFloat ("7maxBreakTorque").ToString ();
					NosAmount.text = PlayerPrefs.GetInt ("7Nos").ToString ();
					turbo.text = PlayerPrefs.GetInt ("7turbo").ToString ();
					maxSpeed.text = PlayerPrefs.GetFloat ("7maxSpeed").ToString ();


				}	

			}
		}
	}


	/// <summary>
	/// Buys the car at index i for the money shown in carPrice, so that text must have been written
	/// by Next or Prev for this same car. The test allows an exact match. With 12000 stored and
	/// "10000" shown, the car's key becomes 1 and 2000 is stored and shown. If money is short,
	/// nothing changes. Convert.ToInt32 throws FormatException on empty or non-numeric text.
	/// </summary>
	public void BuyItem(){
		if (Convert.ToInt32(carPrice.text) <= PlayerPrefs.GetInt("PlayerMoney")) {
			
			// Ownership is written first. The car then becomes current at once, here, in
			// UpgradeCarScript and under "currentCar".
			PlayerPrefs.SetInt (i.ToString(), 1);
			currentCar = i;
			gameObject.GetComponent<UpgradeCarScript> ().currentCar = currentCar;
			PlayerPrefs.SetInt ("currentCar", i);
			// The balance is read from PlayerPrefs again and reduced by the same converted price
			// used in the test.
			int currentMoney = PlayerPrefs.GetInt ("PlayerMoney") - Convert.ToInt32 (carPrice.text);
			PlayerPrefs.SetInt ("PlayerMoney", currentMoney);
			playerMoney.text = currentMoney.ToString ();
			playerMoney2.text = currentMoney.ToString ();
			carLock.SetActive (false);
			customizeButton.SetActive (true);
			// Hides every purchase widget and shows customization, the same state Next and Prev
			// set for an owned car.
			buyingWithCrystal.gameObject.SetActive (false);
			carPrice.gameObject.SetActive (false);
			carPriceCrystal.gameObject.SetActive (false);
			// Copies the bought car's stats into the unprefixed keys and writes "currentCar" once
			// more.
			CarAttribute ();

		}
	}
	/// <summary>
	/// Same flow as BuyItem, but charged in crystals from the text of carPriceCrystal. With 30
	/// crystals and "25" shown, 5 remain and are written to both the key and the label. Only the
	/// crystal label is updated; the money labels stay unchanged. Empty or non-numeric text throws
	/// FormatException in the test.
	/// </summary>
	public void BuyWithCrystal(){
		if (Convert.ToInt32(carPriceCrystal.text) <= PlayerPrefs.GetInt("PlayerCrystal")) {
			
			PlayerPrefs.SetInt (i.ToString(), 1);
			currentCar = i;
			gameObject.GetComponent<UpgradeCarScript> ().currentCar = currentCar;
			PlayerPrefs.SetInt ("currentCar", i);
			int carCrystal = PlayerPrefs.GetInt ("PlayerCrystal") - Convert.ToInt32 (carPriceCrystal.text);
			PlayerPrefs.SetInt ("PlayerCrystal", carCrystal);
			// The crystal balance label is the only balance text this method changes.
			playerCrystal.text = carCrystal.ToString ();
			carLock.SetActive (false);
			carPrice.gameObject.SetActive (false);
			carPriceCrystal.gameObject.SetActive (false);
			buyingWithCrystal.gameObject.SetActive (false);
			CarAttribute ();
			customizeButton.SetActive (true);
		}
	}
	/// <summary>
	/// Copies eight stored stats of currentCar from its prefixed keys into the unprefixed keys
	/// wheelType, totalGear, maxEngineTorque, maxBreakTorque, maxSpeed, revLimiter, Nos and turbo,
	/// then saves currentCar. For currentCar 2 it reads "2maxSpeed" and writes "maxSpeed". A
	/// missing prefixed key copies over as 0, or as an empty string for the wheel type.
	/// </summary>
	public void CarAttribute(){

		// Every branch is the same copy with a different prefix. A currentCar outside 0 to 7
		// matches none of them, so the unprefixed keys keep their old values.
		if (currentCar == 0) {
			
			string wheelType = PlayerPrefs.GetString ("0wheelType");
			int totalGear = PlayerPrefs.GetInt ("0totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("0maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("0maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("0maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("0revLimiter");
			int Nos = PlayerPrefs.GetInt ("0Nos");
			int turbo = PlayerPrefs.GetInt ("0turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);

		} else if (currentCar == 1) {

			string wheelType = PlayerPrefs.GetString ("1wheelType");
			int totalGear = PlayerPrefs.GetInt ("1totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("1maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("1maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("1maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("1revLimiter");
			int Nos = PlayerPrefs.GetInt ("1Nos");
			int turbo = PlayerPrefs.GetInt ("1turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);


		} else if (currentCar == 2) {

			string wheelType = PlayerPrefs.GetString ("2wheelType");
			int totalGear = PlayerPrefs.GetInt ("2totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("2maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("2maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("2maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("2revLimiter");
			int Nos = PlayerPrefs.GetInt ("2Nos");
			int turbo = PlayerPrefs.GetInt ("2turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);


		} else if (currentCar == 3) {

			string wheelType = PlayerPrefs.GetString ("3wheelType");
			int totalGear = PlayerPrefs.GetInt ("3totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("3maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("3maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("3maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("3revLimiter");
			int Nos = PlayerPrefs.GetInt ("3Nos");
			int turbo = PlayerPrefs.GetInt ("3turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);


		} else if (currentCar == 4) {

			string wheelType = PlayerPrefs.GetString ("4wheelType");
			int totalGear = PlayerPrefs.GetInt ("4totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("4maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("4maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("4maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("4revLimiter");
			int Nos = PlayerPrefs.GetInt ("4Nos");
			int turbo = PlayerPrefs.GetInt ("4turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);


		} else if (currentCar == 5) {

			string wheelType = PlayerPrefs.GetString ("5wheelType");
			int totalGear = PlayerPrefs.GetInt ("5totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("5maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("5maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("5maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("5revLimiter");
			int Nos = PlayerPrefs.GetInt ("5Nos");
			int turbo = PlayerPrefs.GetInt ("5turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);


		} else if (currentCar == 6) {

			string wheelType = PlayerPrefs.GetString ("6wheelType");
			int totalGear = PlayerPrefs.GetInt ("6totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("6maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("6maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("6maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("6revLimiter");
			int Nos = PlayerPrefs.GetInt ("6Nos");
			int turbo = PlayerPrefs.GetInt ("6turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);


		} else if (currentCar == 7) {

			string wheelType = PlayerPrefs.GetString ("7wheelType");
			int totalGear = PlayerPrefs.GetInt ("7totalGear");
			float maxEngineTorque = PlayerPrefs.GetFloat ("7maxEngineTorque");
			float maxBreakTorque = PlayerPrefs.GetFloat ("7maxBreakTorque");
			float maxSpeed = PlayerPrefs.GetFloat ("7maxSpeed");
			int revLimiter  = PlayerPrefs.GetInt ("7revLimiter");
			int Nos = PlayerPrefs.GetInt ("7Nos");
			int turbo = PlayerPrefs.GetInt ("7turbo");
			PlayerPrefs.SetString ("wheelType", wheelType);
			PlayerPrefs.SetInt ("totalGear", totalGear);
			PlayerPrefs.SetFloat ("maxEngineTorque", maxEngineTorque);
			PlayerPrefs.SetFloat ("maxBreakTorque", maxBreakTorque);
			PlayerPrefs.SetFloat ("maxSpeed", maxSpeed);
			PlayerPrefs.SetInt ("revLimiter", revLimiter);
			PlayerPrefs.SetInt ("Nos", Nos);
			PlayerPrefs.SetInt ("turbo", turbo);
		}

		// Written even when no branch ran, so this key can then name a car whose stats were not
		// copied.
		PlayerPrefs.SetInt ("currentCar", currentCar);
	}

	/// <summary>
	/// Fills the panel from the keys prefixed by selecedCar. For example, selecedCar 4 reads
	/// "4maxSpeed". A missing key reads as 0, or as an empty string for the wheel type.
	/// </summary>
	public void Update_Car_Attirbute_In_InfoPanel(){

		// The key is built by joining the integer and the text, so selecedCar 12 would read
		// "12maxEngineTorque", which this class never writes; that read gives 0.
		maxEngineTorque.text = PlayerPrefs.GetFloat(selecedCar + "maxEngineTorque").ToString ();
		maxBreakTorque.text = PlayerPrefs.GetFloat(selecedCar + "maxBreakTorque").ToString ();
		maxSpeed.text = PlayerPrefs.GetFloat(selecedCar + "maxSpeed").ToString ();
		// Shows the stored NOS amount as a number, with no dash for cars seeded without NOS; those
		// show 0.
		NosAmount.text = PlayerPrefs.GetInt(selecedCar + "Nos").ToString ();
		wheelType.text = PlayerPrefs.GetString(selecedCar + "wheelType");
		totalGear.text = PlayerPrefs.GetInt(selecedCar + "totalGear").ToString ();
		// The flag is stored as 1 or 0 and shown as "True" or "False". Any value other than 1,
		// including a missing key, shows False.
		revLimiter.text = (PlayerPrefs.GetInt(selecedCar + "revLimiter") == 1).ToString ();
		// A missing turbo key reads as 0 and shows "-". Any non-zero value shows "+".
		if (PlayerPrefs.GetInt (selecedCar + "turbo") == 0)
			turbo.text = "-";
		else
			turbo.text = "+";

	}

	/// <summary>
	/// Makes the displayed car current and copies its stats. It takes i as it is and does not read
	/// the ownership key, so whatever car is on display becomes current, locked or not.
	/// </summary>
	public void ApplyCarChange(){
		currentCar = i;
		CarAttribute ();
		// CarAttribute has already written this key with the same value just before.
		PlayerPrefs.SetInt ("currentCar", currentCar);

	}
}
