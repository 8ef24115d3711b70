/*
 * Keeps a stack of independent integer counters in which only the top one is incremented,
 * decremented or read, and each push starts a fresh counter at zero. On an empty stack, pop and
 * increment do nothing, DecrementCurrent returns false and CurrentCount returns -1.
 */
using System.Collections.Generic;

class CounterStack
{
	public void PushCounter()
	{
		counters.Push(new Counter());
	}

	public void PopCounter()
	{
		if (counters.Count > 0)
		{
			counters.Pop();
		}
	}

	public void IncrementCurrent()
	{
		if (counters.Count > 0)
		{
			counters.Peek().Increment();
		}
	}

	public bool DecrementCurrent()
	{
		if (counters.Count > 0)
		{
			counters.Peek().Decrement();
			return true;
		}

		return false;
	}

	public bool HasCounters => counters.Count > 0;

	public int CurrentCount
	{
		get
		{
			if (counters.Count > 0)
			{
				return counters.Peek().Value;
			}

			return -1;
		}
	}

	private readonly Stack<Counter> counters = new Stack<Counter>();

	private class Counter
	{
		public int Value { get; private set; }

		public void Increment()
		{
			Value++;
		}

		public void Decrement()
		{
			Value--;
		}
	}
}
