/*
 * Runs one-shot callbacks after a wall-clock delay, polled each frame by a single, lazily created
 * Timer component. Wait queues into mAdd, and Update merges those into mWait before checking, so a
 * callback added during another callback runs no earlier than the next frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Task为异步模式，此处是伪异步+Update
class Timer : MonoBehaviour
{
	private static Timer mTimer;
	private List<TimerData> mWait = new List<TimerData>();
	private List<TimerData> mSave = new List<TimerData>();
	private List<TimerData> mAdd = new List<TimerData>();
	
	private void Update()
	{
		mWait.AddRange(mAdd);
		mAdd = new List<TimerData>();
		if (mWait.Count == 0) return;
		
		foreach (TimerData data in mWait)
		{
			if (DateTime.Now.Ticks > data.time) // Ticks(100毫微秒)
			{
				try
				{
					if (data.func != null) data.func();
				}
				catch (Exception e)
				{
					Debug.LogError(e);//回调出错不影响其他等待项，但要留下记录
				}
			}
			else
			{
				mSave.Add(data);
			}
		}
		// Due entries are dropped after running once; only pending ones carry over.
		mWait = mSave;
		mSave = new List<TimerData>();
	}
	
	public void Add(double time, TimerHandle func)
	{
		TimerData data = new TimerData();
		// The delay in ticks is cast to int, so it must stay under about 214.7 seconds.
		data.time = DateTime.Now.Ticks + (int)(time * TimeSpan.TicksPerSecond);
		data.func = func;
		mAdd.Add(data);
	}
	
	// 全局管理
	public static void Wait(double time, TimerHandle func)
	{
		if (mTimer == null) Init();
		mTimer.Add(time, func);
	}
	
	private static void Init()
	{
		mTimer = new GameObject("Timer").AddComponent<Timer>();
	}
}
