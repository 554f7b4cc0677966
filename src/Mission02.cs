/*
 * Runs the second mission in the same way as the first, storing its state on the referenced
 * MoneySave component. A "Target" collider entering the trigger shows the info panel while
 * indpanel is false. StartMission raises indpanel and shows the arrow and checkpoint UI.
 * GetReward2 tears that UI down, lowers indpanel, pays 20000 into pox, sets mis2 to 1 and zeroes
 * the player's Point count. Start hides Mission2 and Sign2 when mis2 is already 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class Mission02 : MonoBehaviour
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
    public GameObject Mission2;
    public GameObject Sign2;

    void Awake()
    {

    }

    void Start()
    {
        // mis2 is set to 1 only in GetReward2. Checking it here keeps a finished mission from
        // being offered again.
        if (MoneySave.GetComponent<MoneySave>().mis2 == 1)
        {
            Mission2.SetActive(false);
            Sign2.SetActive(false);
        }
    }

    void Update()
    {

    }

    private void OnTriggerEnter(Collider col)
    {


        if (col.gameObject.tag == "Target")
        {
            // A true indpanel means some mission has been started and not yet rewarded, so the
            // prompt is suppressed.
            if (MoneySave.GetComponent<MoneySave>().indpanel == false)
            {
                InfoPanel.SetActive(true);
            }
        }
    }
    private void OnTriggerExit(Collider col)
    {


        if (col.gameObject.tag == "Target")
        {
            // The exit hides the panel unconditionally, whatever indpanel holds.
            InfoPanel.SetActive(false);
        }
    }

    public void StartMission()
    {
        // GetReward2 clears this flag again, so the info panel stays blocked only for the length
        // of the mission.
        MoneySave.GetComponent<MoneySave>().indpanel = true;
        InfoPanel.SetActive(false);
        Arrow.SetActive(true);
        CheckpointPanel.SetActive(true);
        CheckpointText.SetActive(true);
        CheckpointController.SetActive(true);
    }
    public void GetReward2()
    {
        MoneySave.GetComponent<MoneySave>().indpanel = false;
        Mission2.SetActive(false);
        AudioEffect.GetComponent<AudioSource>().Play();
        Arrow.SetActive(false);
        CheckpointPanel.SetActive(false);
        CheckpointText.SetActive(false);
        RewardPanel.SetActive(false);
        CheckpointController.SetActive(false);
        Sign2.SetActive(false);
        // The reward adds to the current value. For example, 0 becomes 20000.
        MoneySave.GetComponent<MoneySave>().pox += 20000;
        MoneySave.GetComponent<MoneySave>().mis2 = 1;
        Player.GetComponent<Point>().point = 0;




    }
}
