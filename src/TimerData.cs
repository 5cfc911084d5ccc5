// Timer 的回调与等待项
public delegate void TimerHandle();

public class TimerData
{
	/// <summary>
	/// One second is 10,000,000 ticks.
	/// </summary>
	public long time;//到期时刻，Ticks(100毫微秒)
	public TimerHandle func;
}
