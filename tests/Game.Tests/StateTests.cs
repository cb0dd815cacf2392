using System;
using UnityEngine;
using Xunit;

public class StateTests
{
	// Every table clamps a level past its end to its last and one below 0 to its first, and tells its level count.
	[Fact]
	public void TablesClampLevels()
	{
		Play.Fresh();
		Func<Chacter, int, Vector3>[] tables = { AttackValues.getData, DefenseValues.getData, HPValues.getData, SpeedValues.getData, gailvValues.getData, CRIValues.getData };
		foreach (Func<Chacter, int, Vector3> get in tables)
			foreach (Chacter c in Enum.GetValues(typeof(Chacter)))
			{
				Vector3 first = get(c, 0);
				if (first.z == 0) continue;
				Assert.Equal(first, get(c, -3));
				Assert.Equal(get(c, (int)first.z - 1), get(c, 99));
			}
		Assert.Equal(new Vector3(33, 100, 2), gailvValues.getData(Chacter.Peasants, -1));
		foreach (ItemsEnum i in new[] { ItemsEnum.ItemsGodsFinger, ItemsEnum.ItemsBugle, ItemsEnum.ItemsHeartOfAngel, ItemsEnum.ItemsSpartansouls, ItemsEnum.ItemsBoulder })
		{
			ItemClass first = ItemsValues.getData(i, 0);
			Assert.Same(first, ItemsValues.getData(i, -1));
			Assert.Same(ItemsValues.getData(i, first.MAXLV - 1), ItemsValues.getData(i, 99));
		}
	}
}
