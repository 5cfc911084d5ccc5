//内购商品ID：四档幸运草（60、300、680、1280），以及非消耗品与订阅
public class IAPController
{
	/// <summary>
	/// The four consumable IDs run from the smallest pack to the largest.
	/// </summary>
	public const string kProductIDConsumable = "xyc_60";
	public const string kProductIDConsumable_two = "xyc_300";
	public const string kProductIDConsumable_three = "xyc_680";
	public const string kProductIDConsumable_four = "xyc_1280";
	public const string kProductIDNonConsumable = "xyc_nonconsumable";
	public const string kProductIDSubscription = "xyc_subscription";
}
