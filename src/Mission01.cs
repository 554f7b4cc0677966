/*
 * Runs a single mission that the player starts and collects a reward for, using a MoneySave
 * component for shared state. A collider tagged "Target" entering this trigger shows the info
 * panel, unless the indpanel flag on MoneySave says a mission is already running. StartMission
 * sets that flag and shows the route UI: arrow, checkpoint panel, checkpoint text and checkpoint
 * controller. GetReward1 hides that UI again, clears the flag, adds 20000 to pox, sets mis1 to 1
 * and resets the player's point to 0. On the next Start, mis1 equal to 1 keeps Mission1 and Sign1
 * hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class Mission01 : MonoBehaviour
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
	public GameObject Sign1;
    void Awake()
    {
        
    }
    // Start is called before the first frame update
    void Start()
    {
        // mis1 is 1 only after GetReward1 has run, so a completed mission stays hidden whenever
        // the scene starts again.
        if (MoneySave.GetComponent <MoneySave> ().mis1 == 1)
        {
            Mission1.SetActive(false);
			Sign1.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
		
    }
    
	
		    
        private void OnTriggerEnter(Collider col)
    {


        if (col.gameObject.tag == "Target")
        {
            // indpanel is true between StartMission and GetReward1, so the info panel does not
            // reappear while the mission is under way.
            if (MoneySave.GetComponent <MoneySave> ().indpanel == false)
            {
                InfoPanel.SetActive(true);
            }
        }
    }
    private void OnTriggerExit(Collider col)
    {


        if (col.gameObject.tag == "Target")
        {
                // Leaving the trigger hides the panel without checking indpanel, so it can be
                // hidden even when it was never shown.
                InfoPanel.SetActive(false);
        }
    }

    public void StartMission()
    {
        // This flag is the only thing OnTriggerEnter checks to block the panel, so it must be set
        // here for the block to work.
        MoneySave.GetComponent<MoneySave>().indpanel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
    }
    public void GetReward1()
    {
        MoneySave.GetComponent<MoneySave>().indpanel = false;
        Mission1.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign1.SetActive(false);
        // The reward is added to the existing total. For example, a pox of 5000 becomes 25000.
        MoneySave.GetComponent<MoneySave>().pox += 20000;
        MoneySave.GetComponent<MoneySave>().mis1 = 1;
       // Resetting point to 0 clears the Point component's count on the player, so the next
       // mission starts from zero.
       Player.GetComponent<Point>().point = 0;


    }
}
