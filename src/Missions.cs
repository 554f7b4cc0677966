/*
 * Drives three missions from one object and reads their completion flags mis1, mis2 and mis3 from
 * a MoneySave component. Start hides each mission and sign whose flag is already 1. Unlike the
 * single-mission scripts, the trigger here shows the info panel for every "Target" entry, and
 * nothing in this class reads or writes indpanel. StartMission hides all three mission objects and
 * shows the shared arrow and checkpoint UI. Each GetRewardN re-shows the other missions that are
 * still unfinished, hides the UI and its own sign, pays out, sets its flag to 1 and resets the
 * player's point.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class Missions : MonoBehaviour
{   

	
    //Gameobjects
    public GameObject MoneySave;
    public GameObject Arrow;
    public GameObject InfoPanel;
    public GameObject CheckpointPanel;
    public GameObject CheckpointText;
    public GameObject RewardPanel;
	public GameObject CheckpointController;
    public GameObject Player;
    public GameObject AudioEffect;
	
	[Header("Missions")]
	public GameObject Mission1;
	public GameObject Mission2;
	public GameObject Mission3;
	public GameObject Sign1;
	public GameObject Sign2;
	public GameObject Sign3;

    void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        // Each check is independent, so any mix of finished missions is handled. For example,
        // mis1=1 and mis3=1 leaves only Mission2 visible.
        if (MoneySave.GetComponent <MoneySave> ().mis1 == 1)
        {
            Mission1.SetActive(false);
			Sign1.SetActive(false);
        }
		
		if(MoneySave.GetComponent <MoneySave> ().mis2 == 1)
        {
            Mission2.SetActive(false);
			Sign2.SetActive(false);
        }
		            if(MoneySave.GetComponent <MoneySave> ().mis3 == 1)
        {
            Mission3.SetActive(false);
			Sign3.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
		
    }
    
	
		    
        private void OnTriggerEnter(Collider col)
    {


        // There is no indpanel check here, so the panel can appear even while a mission is in
        // progress.
        if (col.gameObject.tag == "Target" )
        {
                InfoPanel.SetActive(true);
        }
    }
    private void OnTriggerExit(Collider col)
    {


        if (col.gameObject.tag == "Target")
        {
                InfoPanel.SetActive(false);
        }
    }

    public void StartMission()
    {
        InfoPanel.SetActive(false);
		// All three missions are hidden so that none can be started while one is running. The
		// GetReward methods restore only those still marked 0.
		Mission1.SetActive(false);
        Mission2.SetActive(false);
        Mission3.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
		CheckpointController.SetActive(true);
    }
    public void GetReward1()
    {
		// The finished mission's own object is not re-enabled here. It stays hidden from
		// StartMission, and the flag set below keeps it hidden after the next Start.
		if (MoneySave.GetComponent <MoneySave> ().mis2 == 0)
        {
             Mission2.SetActive(true);
	    }
		
		if (MoneySave.GetComponent <MoneySave> ().mis3 == 0)
        {
             Mission3.SetActive(true);
	    }
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
		Sign1.SetActive(false);
		// Mission 1 pays 20000, while missions 2 and 3 pay 25000 each. Doing all three takes pox
		// up by 70000.
		MoneySave.GetComponent<MoneySave>().pox += 20000;
		MoneySave.GetComponent<MoneySave>().mis1 = 1;
       Player.GetComponent<Point>().point = 0;

    }
	public void GetReward2()
    {
        
		// For example, if mission 1 is already done (mis1=1) and mission 3 is not (mis3=0), this
		// leaves Mission1 hidden and shows Mission3.
		if (MoneySave.GetComponent <MoneySave> ().mis1 == 0)
        {
             Mission1.SetActive(true);
        }
		
			if (MoneySave.GetComponent <MoneySave> ().mis3 == 0)
        {
             Mission3.SetActive(true);
	    }
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
		Sign2.SetActive(false);
		// The reward is added before mis2 is set, but nothing here reads the flag in between, so
		// the order does not matter.
		MoneySave.GetComponent<MoneySave>().pox += 25000;
		MoneySave.GetComponent<MoneySave>().mis2 = 1;
		Player.GetComponent<Point>().point = 0;

    }
	
	public void GetReward3()
    {
        
		// This mirrors GetReward1 and GetReward2. The only differences are which missions are
		// checked and that Sign3 and mis3 are the ones updated.
		if (MoneySave.GetComponent <MoneySave> ().mis1 == 0)
        {
             Mission1.SetActive(true);
        }
		
		if (MoneySave.GetComponent <MoneySave> ().mis2 == 0)
        {
             Mission2.SetActive(true);
				}
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
		Sign3.SetActive(false);
		MoneySave.GetComponent<MoneySave>().pox += 25000;
		MoneySave.GetComponent<MoneySave>().mis3 = 1;
			// Resetting the player's point to 0 keeps a count from this mission from carrying into
			// the next one.
			Player.GetComponent<Point>().point = 0;

    }
	
	
	
	
}
