/*
 * Spawns the assigned no-internet message prefab at start when the device reports no network
 * reachability.
 */
using UnityEngine;

public class InternetChecker : MonoBehaviour
{
    [Header("префаб сообщения об отсутствии интернета")]
    public GameObject message;
    [Header("Всегда показывать крестик. Editor-only")]
    public bool checkUppearance;

    void Start()
    {
        // Checked once, so a connection lost later shows nothing.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Instantiate(message);
        }
    }
}
