using NetManager;
using UnityEngine;
using Xunit;

public class SdkRechargeTests : SdkTest
{
	[Fact]
	public void RechargeOrdersPaysInTheStoreAndCommits()
	{
		BaseSDKPlatform sdk = Adapter(PlatformType.TYPE_KUGOU);
		string sent;
		CommonResult<VipRechargeRequestData> order = Send<VipRechargeRequestData>("logic.rechargeHandler.createOrder", "{'orderNo':'NO1'}",
			cb => MarketDataReq.GetInstance().VipRechargeRequest(1001, 101, 3, 1, "Stone", cb), out sent);
		Assert.Equal("{'playerId':1001,'platform':101,'symbol':3,'isFirst':1,'productSubject':'Stone'}", sent);
		Assert.NotNull(order.data);

		// The store's pay call with the order's price and number; no pay data, no call. Nothing is
		// paid until the store answers, and its answer is handed on as it came.
		sdk.SDKPay(null);
		sdk.SDKPay(PayParam());
		Assert.Equal("gotoPay(6, NO1)", Native());
		Engine.RunFrames(30);
		Assert.Empty(pays);
		sdk.gameObject.SendMessage("SDKPayCallBack", "false");
		sdk.gameObject.SendMessage("SDKPayCallBack", "true");
		Assert.Equal(new object[] { "false", "true" }, pays);

		Send<VipRechargeCommitData>("logic.rechargeHandler.commitRecharge", "{}",
			cb => MarketDataReq.GetInstance().VipRechargeCommit(1001, "NO1", "PO1", "", cb), out sent);
		Assert.Equal("{'playerId':1001,'orderNo':'NO1','platformOrderNo':'PO1','qq':''}", sent);
	}
}
