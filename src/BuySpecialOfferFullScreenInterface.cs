/*
 * Runs the full-screen special offer, with the same behaviour as the full-game offer. It cycles a
 * random showcase object with a particle burst every second and plays the entry theme while
 * enabled. Taps count only when the press and the release hit the same button. Two extra text
 * meshes show the normal and special prices read from ConstSet whenever the screen opens. The buy
 * button sends a SpecialOffer message to the object named Comunication, and close or Escape
 * returns through ControlFlow.
 */
using UnityEngine;

public class BuySpecialOfferFullScreenInterface : MonoBehaviour {

    public Transform[] fullGameObjects;
    /// <summary>
    /// Next swap time. From its initial 0 the first frame swaps at once, then the interval is one
    /// second.
    /// </summary>
    private float tempTime;

    public Transform xButton;
    public Transform buyFullGameButton;

    public Transform ControlFlow;

    /// <summary>
    /// Refreshed from ConstSet on every enable, so a changed price shows the next time the screen
    /// opens.
    /// </summary>
    public TextMesh inappPrice;
    public TextMesh inappPriceSpecial;

    /// <summary>
    /// Transform hit on press. Only a release over the same transform triggers its action.
    /// </summary>
    private Transform tempTransform;

    public Transform particles;
    void XButtonClicked()
    {
        ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
    }

    void buyFullGameButtonClicked()
    {
        if (GameObject.Find("Comunication") != null)
        {
            GameObject.Find("Comunication").SendMessage("SpecialOffer");
        }
    }

    void OnEnable()
    {
        SoundController.sc.StopSounds();
        SoundController.sc.PlayLoopSound(SoundController.MusicLoops.EntrySceneTheme);
        inappPrice.text = ConstSet.inapp;
        inappPriceSpecial.text = ConstSet.inappSpecial;
    }

    void OnDisable()
    {
        // Guards against the sound controller being destroyed before this screen during teardown.
        if (SoundController.sc != null)
        {
            SoundController.sc.StopLoopSound(SoundController.MusicLoops.EntrySceneTheme);
        }        
    }

    void Update()
    {
        if (tempTime < Time.time)
        {
            tempTime = Time.time + 1;
            ActivateFullGameObject();
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            SoundController.sc.PlaySound(SoundIndex.zvuk_close);
            XButtonClicked();
        }
        if (Input.GetMouseButtonDown(0))
        {
            // Reset so that a press that hits nothing leaves no stale target for the release.
            tempTransform = null;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == xButton)
                {
                    tempTransform = xButton;
                }
                if (hit.transform == buyFullGameButton)
                {
                    tempTransform = buyFullGameButton;
                }
            }
        }
        else if (Input.GetMouseButtonUp(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.transform == tempTransform)
                {
                    if (hit.transform == xButton)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        XButtonClicked();
                    }
                    if (hit.transform == buyFullGameButton)
                    {
                        SoundController.sc.PlaySound(SoundIndex.zvuk_close);
                        buyFullGameButtonClicked();
                    }
                }
            }
        }
    }

    void ActivateFullGameObject()
    {
        // With Length 3 the index is 0, 1 or 2, because the upper bound is exclusive. All objects
        // are hidden first, so exactly one is visible afterward.
        int bossIndex = Random.Range(0, fullGameObjects.Length);
        for (int i = 0; i < fullGameObjects.Length; i++)
        {
            fullGameObjects[i].gameObject.SetActive(false);
        }
        fullGameObjects[bossIndex].gameObject.SetActive(true);
        particles.GetComponent<ParticleSystem>().Emit(20);

    }
}
