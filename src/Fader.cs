/*
 * Drives an overlay's alpha through a queue of timed steps that chained FadeIn, Pause and FadeOut
 * calls append. Update works only on the front step and drops it once its seconds have passed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Fader : MonoBehaviour
{
    public static Fader Instance = null;
    public CanvasGroup Overlay;
    // Each step: the alpha to reach (-1 holds it), and its seconds.
    private Queue<(float To, float Seconds)> Steps = new();
    private float Elapsed;


    private void Awake()
    {
        Instance = this;
    }

    public Fader FadeIn(float Seconds)
    {
        Steps.Enqueue((1f, Seconds));
        return this;
    }
    public Fader Pause(float Seconds)
    {
        Steps.Enqueue((-1f, Seconds));
        return this;
    }
    public Fader FadeOut(float Seconds)
    {
        Steps.Enqueue((0f, Seconds));
        return this;
    }
    private void Update()
    {
        if (Steps.TryPeek(out var Step))
        {
            float Left = Step.Seconds - Elapsed;
            Elapsed += Time.deltaTime;
            if (Step.To >= 0f)
            {
                // Each frame closes deltaTime/remaining of the gap, so the target is reached on
                // the last frame. For example, FadeIn(0.3) from 0 gives 1/3, 2/3, then 1.
                Overlay.alpha += (Step.To - Overlay.alpha) * Math.Min(Time.deltaTime / Left, 1f);
            }
            if (Elapsed >= Step.Seconds)
            {
                Steps.Dequeue();
                // Carries the overshoot into the next step instead of dropping it.
                Elapsed -= Step.Seconds;
            }
        }
    }
}
