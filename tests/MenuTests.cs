using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
    [Theory]
    [InlineData(2200, 200, 2)]
    [InlineData(1000, 1000, 1)]
    public void J4_car_store_buys_car_2_only_with_enough_cash(int cash, int cashLeft, int selected)
    {
        PlayerPrefs.SetInt("SelectedCar", 1);
        PlayerPrefs.SetInt("TOTAL_CASH", cash);
        Load("MainMenu");
        var store = StoreManager.instance;
        GameManager.instance.Play();
        store.OnRightButtonClicked();
        Assert.True(store.BikeLock.enabled);
        Assert.Equal("2000", store.CarPriceText.text);
        Assert.Equal("Buy", store.buttonNext.image.sprite.name);

        store.onNextbutton();
        Run(0.1f);
        Assert.Equal(cashLeft, PlayerPrefs.GetInt("TOTAL_CASH"));
        Assert.Equal(cashLeft.ToString(), store.TotalCashText.text);
        Assert.Equal(selected, PlayerPrefs.GetInt("SelectedCar"));
        Assert.Equal(selected == 2, !store.BikeLock.enabled);
    }
}
