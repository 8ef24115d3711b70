/*
 * Keeps a stack of frames, each with its own depth counter; IncrementDepth and TryDecrementDepth
 * change only the top frame. With no frame pushed, pops and increments are ignored,
 * TryDecrementDepth returns false and CurrentDepth is -1.
 */
using System.Collections.Generic;

internal sealed class RecursionGuard
{
    private readonly Stack<Frame> frames = new Stack<Frame>();

    public void PushFrame()
    {
        frames.Push(new Frame());
    }

    public void PopFrame()
    {
        if (frames.Count > 0)
            frames.Pop();
    }

    public void IncrementDepth()
    {
        if (frames.Count > 0)
            frames.Peek().Depth++;
    }

    /// <summary>
    /// Depth can go below zero; only a missing frame makes this return false.
    /// </summary>
    public bool TryDecrementDepth()
    {
        if (frames.Count > 0)
        {
            frames.Peek().Depth--;
            return true;
        }
        return false;
    }

    public bool HasFrames
    {
        get
        {
            return frames.Count > 0;
        }
    }

    public int CurrentDepth
    {
        get
        {
            if (frames.Count <= 0)
                return -1;

            return frames.Peek().Depth;
        }
    }
    private sealed class Frame
    {
        public int Depth = 0;
    }
}
