using System;
using System.Collections.Concurrent;
using UnityEngine;
/// <summary>
/// Lets other threads hand work to Unity's main thread. worker points at the last instance to wake.
/// </summary>
internal class UnityMainThread : MonoBehaviour
{
    private ConcurrentQueue<Action> jobs = new ConcurrentQueue<Action>();
    internal static UnityMainThread worker;
    private void Awake()
    {
        worker = this;
    }

    void Update()
    {
        // Drains the whole queue each frame. Jobs added by a running job also run in that same
        // frame.
        while(jobs.TryDequeue(out Action job))
            job.Invoke();
    }

    internal void AddJob(Action newJob)
    {
        jobs.Enqueue(newJob);
    }

}
