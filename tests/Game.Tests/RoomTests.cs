// Tests of the fishing room: fish moving along their paths and leaving the pool at the end.
using PathologicalGames;
using UnityEngine;
using Xunit;

// Plays the fish's part of the path contract: fishObject.dieFromEnd hands the fish back to "fishPool",
// and its OnDespawned resets the mover as the pool returns it.
public class PathEndProbe : MonoBehaviour
{
    public int ends, despawns;
    void dieFromEnd()
    {
        ends++;
        PoolManager.Pools["fishPool"].Despawn(transform);
    }
    void OnDespawned()
    {
        despawns++;
        hoMove hm = GetComponent<hoMove>();
        hm.pathContainer = null;
        hm.Reset();
        hm._messages.Clear();
    }
}

[Collection("engine")]
public class RoomTests
{
    static PathManager MakePath(string name, params Vector3[] points)
    {
        GameObject path = new GameObject(name);
        foreach (Vector3 p in points)
        {
            GameObject wp = new GameObject("wp");
            wp.transform.parent = path.transform;
            wp.transform.position = p;
        }
        return path.AddComponent<PathManager>();
    }

    // As fishManager.spawnNormalFish does it: spawn, set the path, StartMove, then set "dieFromEnd" on the
    // last waypoint. The fish walks the path with the loop's time, is despawned at its end, and a reused
    // instance starts clean on a new path.
    [Fact]
    public void FishWalksItsPathAndLeavesThePoolAtTheEnd()
    {
        PlayerLoop.Reset();
        new GameObject("fishPool").AddComponent<SpawnPool>();
        PathManager path = MakePath("path0", new Vector3(0, 0, 0), new Vector3(30, 0, 0), new Vector3(30, 30, 0));
        GameObject prefab = new GameObject("fish");
        prefab.AddComponent<hoMove>().speed = 30;
        prefab.AddComponent<PathEndProbe>();
        prefab.SetActive(false);

        Transform fish = PoolManager.Pools["fishPool"].Spawn(prefab.transform);
        hoMove move = fish.GetComponent<hoMove>();
        move.pathContainer = path;
        move.looptype = hoMove.LoopType.None;
        move.StartMove();
        move.GetMessageOption(path.waypoints.Length - 1, 0).message[0] = "dieFromEnd";

        PlayerLoop.RunSeconds(1.5f);
        PathEndProbe probe = fish.GetComponent<PathEndProbe>();
        Assert.True(fish.gameObject.activeSelf);
        Assert.Equal(30f, fish.position.x, 3);
        Assert.True(fish.position.y > 10f && fish.position.y < 20f);
        Assert.Equal(0, probe.ends);

        PlayerLoop.RunSeconds(1f);
        Assert.Equal(1, probe.ends);
        Assert.Equal(1, probe.despawns);
        Assert.False(fish.gameObject.activeSelf);
        Assert.Null(move.tween);

        // The pool hands the same instance back; the messages of its last walk are gone.
        PathManager other = MakePath("path1", new Vector3(0, 10, 0), new Vector3(-30, 10, 0));
        Transform again = PoolManager.Pools["fishPool"].Spawn(prefab.transform);
        Assert.Same(fish, again);
        move.pathContainer = other;
        move.StopAtPoint = new float[] { 0.5f, 0 };
        move.StartMove();
        Assert.Equal(new Vector3(0, 10, 0), fish.position);
        PlayerLoop.RunSeconds(3f);
        Assert.Equal(-30f, fish.position.x, 3);
        Assert.Equal(1, probe.ends);
        Assert.True(fish.gameObject.activeSelf);
    }
}
