//六种资源：面包、钢铁、冰霜、烈焰、魔能、神圣
public enum ZiYuanTypes
{
	/// <summary>
	/// Values run 0 to 5 in this order.
	/// </summary>
	bread, iron, ice, fire, magic, holy
}
