/*
 * Spawns the next level chunk the first time an object tagged Player enters this trigger. Before
 * spawning, it can unlock an achievement through an object named gPlay and play the vocal end
 * sound. It chooses the chunk from the chunksPassed count held by the shared chunkManager, then
 * increments that count. The count runs in bands of c: random picks from one pool, then a fixed
 * end piece at each multiple of c, moving on through the chunk, chunk2, chunk3 and chunk4 pools.
 */
using UnityEngine;

/// <summary>
/// MakeCollider
/// </summary>
[System.Serializable]
public class makeCollider : MonoBehaviour
{
    public GameObject[] chunk;
    public GameObject[] chunk2;
    public GameObject[] chunk3;
    public GameObject[] chunk4;
    public GameObject chunkEndRoof;
    public GameObject chunkEndCity;
    public GameObject chunkEndSallakh;
    public GameObject chunkEndStation;
    public Transform makePoint;
    public bool done;
    public chunkManager chunkManager;
    public bool achieve;
    public string achId;
    public bool sfx;
    public vocalSfx vocal;
    /// <summary>
    /// Band width: with the default 5, counts 0–4 pick from chunk, 5 places chunkEndRoof, 6–9 pick
    /// from chunk2, 10 places chunkEndCity, and so on.
    /// </summary>
    public int c = 5;

    public virtual void Start()
    {
    }

    public virtual void OnTriggerEnter(Collider player)
    {
        // done limits each collider to one spawn; without it, lingering or repeated entries would
        // place several chunks and advance the shared count more than once.
        if (player.tag == "Player" && !done)
        {
            // Only runs when achieve is set, and the message goes only if a gPlay object exists at
            // that moment.
            if (achieve && GameObject.Find("gPlay"))
                GameObject.Find("gPlay").SendMessage("unlockAchievement", achId);
            if (sfx)
                vocal.playEnd();
            // For a positive c the ranges below do not overlap, so at most one chunk spawns per
            // trigger; a negative count also falls in this first branch.
            if (chunkManager.chunksPassed < c)
            {
                // The integer Random.Range excludes its upper bound, so the index stays within the
                // pool; each pool that can be reached must hold at least one prefab.
                int chunkNumber = Random.Range(0, chunk.Length);
                var newChunk = (GameObject)Instantiate(chunk[chunkNumber], makePoint.position, Quaternion.identity);
                // The clone is activated explicitly, so it runs even when the source object was
                // inactive.
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed == c)
            {
                var newChunk = (GameObject)Instantiate(chunkEndRoof, makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed > c && chunkManager.chunksPassed < 2 * c)
            {
                int chunkNumber2 = Random.Range(0, chunk2.Length);
                var newChunk = (GameObject)Instantiate(chunk2[chunkNumber2], makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed == 2 * c)
            {
                var newChunk = (GameObject)Instantiate(chunkEndCity, makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed > 2 * c && chunkManager.chunksPassed < 3 * c)
            {
                int chunkNumber3 = Random.Range(0, chunk3.Length);
                var newChunk = (GameObject)Instantiate(chunk3[chunkNumber3], makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed == 3 * c)
            {
                var newChunk = (GameObject)Instantiate(chunkEndSallakh, makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed > 3 * c && chunkManager.chunksPassed < 4 * c)
            {
                int chunkNumber4 = Random.Range(0, chunk4.Length);
                var newChunk = (GameObject)Instantiate(chunk4[chunkNumber4], makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed == 4 * c)
            {
                var newChunk = (GameObject)Instantiate(chunkEndStation, makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            // From here the first four bands repeat: with c = 5, counts 21–24 pick from chunk
            // again and 25 places chunkEndRoof.
            if (chunkManager.chunksPassed > 4 * c && chunkManager.chunksPassed < 5 * c)
            {
                int chunkNumber = Random.Range(0, chunk.Length);
                var newChunk = (GameObject)Instantiate(chunk[chunkNumber], makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed == 5 * c)
            {
                var newChunk = (GameObject)Instantiate(chunkEndRoof, makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed > 5 * c && chunkManager.chunksPassed < 6 * c)
            {
                int chunkNumber2 = Random.Range(0, chunk2.Length);
                var newChunk = (GameObject)Instantiate(chunk2[chunkNumber2], makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed == 6 * c)
            {
                var newChunk = (GameObject)Instantiate(chunkEndCity, makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed > 6 * c && chunkManager.chunksPassed < 7 * c)
            {
                int chunkNumber3 = Random.Range(0, chunk3.Length);
                var newChunk = (GameObject)Instantiate(chunk3[chunkNumber3], makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            if (chunkManager.chunksPassed == 7 * c)
            {
                var newChunk = (GameObject)Instantiate(chunkEndSallakh, makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            // After 7c no further end piece is placed: with c = 5, count 36 and every later count
            // picks from chunk4.
            if (chunkManager.chunksPassed > 7 * c)
            {
                int chunkNumber4 = Random.Range(0, chunk4.Length);
                var newChunk = (GameObject)Instantiate(chunk4[chunkNumber4], makePoint.position, Quaternion.identity);
                newChunk.SetActive(true);
            }
            // Both updates come after spawning, so the choice above uses the count from before
            // this chunk. Because the count lives on chunkManager, the next collider continues the
            // sequence.
            done = true;
            chunkManager.chunksPassed += 1;
        }
    }

    public virtual void Main()
    { }
}
