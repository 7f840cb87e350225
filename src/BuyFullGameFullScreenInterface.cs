/*
 * Runs a full-screen offer to buy the full game. Once a second it shows one random showcase object
 * and bursts particles, and it plays the entry theme while enabled. A tap counts only when the
 * press and the release land on the same button, so dragging off a button cancels it. Closing, by
 * the close button or by Escape, hands control back through ControlFlow. Buying sends a
 * BuyFullGame message to the object named Comunication.
 */
using UnityEngine;

public class BuyFullGameFullScreenInterface : MonoBehaviour {

    public Transform[] fullGameObjects;
    /// <summary>
    /// Time of the next showcase change. It starts at 0, so the first Update swaps at once.
    /// </summary>
    private float tempTime;

    public Transform xButton;
    public Transform buyFullGameButton;

    public Transform ControlFlow;

    /// <summary>
    /// Button under the pointer at press time. The release must hit this same transform to count as
    /// a click.
    /// </summary>
    private Transform tempTransform;

    public Transform particles;

    void XButtonClicked()
    {
        ControlFlow.GetComponent<ControlFlow>().ActivateAppropriateRoom();
    }

    void buyFullGameButtonClicked()
    {
        // If no object with that name exists, the tap only plays the click sound.
        if (GameObject.Find("Comunication") != null)
        {
            GameObject.Find("Comunication").SendMessage("BuyFullGame");
        }
    }

    void OnEnable()
    {
        // Assumes SoundController.sc already exists. Any playing sound is stopped before the loop
        // starts.
        SoundController.sc.StopSounds();
        SoundController.sc.PlayLoopSound(SoundController.MusicLoops.EntrySceneTheme);
    }

    void OnDisable()
    {
        // Checked because OnDisable can run during teardown after the sound controller is gone.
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
            // Cleared on every press, so a press on empty space cannot match a later release.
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
        // Integer Random.Range excludes its maximum, so with 4 objects the index is 0 to 3, and
        // the same object can be picked twice in a row. The array must not be empty.
        int bossIndex = Random.Range(0, fullGameObjects.Length);
        for (int i = 0; i < fullGameObjects.Length; i++)
        {
            fullGameObjects[i].gameObject.SetActive(false);
        }
        fullGameObjects[bossIndex].gameObject.SetActive(true);
        particles.GetComponent<ParticleSystem>().Emit(20);

    }
}
