/*
 * Collects successful drop positions in a static list that any caller can add to. Each frame it
 * spawns a marker at each queued position, clears the queue, and shows the win screen once four or
 * more successes have been counted.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
    static List<Vector3> success = new List<Vector3>();
    [SerializeField]
    SpriteRenderer yayPrefab;
    [SerializeField]
    GameObject youWinScreen;
    int successCount;

    public static void AddSuccess(Vector3 position)
    {
        success.Add(position);
    }
    public void Update()
    {
        if (success.Count > 0){
            foreach(var position in success)
            {
                Instantiate(yayPrefab, position, Quaternion.identity);
            }
            successCount += success.Count;
            success.Clear();
            if (successCount >= 4){
                youWinScreen.SetActive(true);
            }
        }
    }
}
