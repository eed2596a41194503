/*
 * Clicks each shop button from the Scene's button table and checks the saved keys. A price one
 * short buys nothing, the exact price buys and empties the currency, and a second click on an
 * owned item keeps the currency. Jobs1 is checked apart, as a free job that answers only once.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    public ShopTests()
    {
        // PlayerPrefs is static and shared, so each test starts with no keys, and unset keys read
        // as 0 or the empty string.
        PlayerPrefs.DeleteAll();
    }

    [Theory]
    [InlineData("Beds1", "Money", 15, "Bed", "Cardboard")]
    [InlineData("Beds2", "Money", 50, "Bed", "Trash Mattress")]
    [InlineData("Beds3", "Money", 100, "Bed", "Camp Mattress")]
    [InlineData("Beds4", "Money", 800, "Bed", "Decent Mattress")]
    [InlineData("Beds5", "Money", 4000, "Bed", "Great Mattress")]
    [InlineData("Beds6", "Money", 9000, "Bed", "WaterBed 9000")]
    [InlineData("Homes1", "Money", 10, "House", "Cardboard")]
    [InlineData("Homes2", "Money", 200, "House", "Wood Shack")]
    [InlineData("Homes3", "Money", 1000, "House", "Sketchy Apartment")]
    [InlineData("Homes4", "Money", 3500, "House", "Decent Apartment")]
    [InlineData("Homes5", "Money", 50000, "House", "RV")]
    [InlineData("Homes6", "Money", 60000, "House", "Sketchy House")]
    [InlineData("Homes7", "Money", 100000, "House", "Average House")]
    [InlineData("Homes8", "Money", 2000000, "House", "Mansion")]
    [InlineData("Homes9", "Money", 10000000, "House", "Castle")]
    [InlineData("Homes10", "Money", 100000000, "House", "Island")]
    [InlineData("Jobs2", "sp", 10, "Job", "Scam Artist")]
    [InlineData("Jobs3", "sp", 50, "Job", "Thief")]
    [InlineData("Jobs4", "sp", 100, "Job", "Paper Salesman")]
    [InlineData("Jobs5", "sp", 1000, "Job", "Human Lab Rat")]
    [InlineData("Jobs6", "sp", 2000, "Job", "Cop")]
    [InlineData("Jobs7", "sp", 10000, "Job", "Programmer")]
    [InlineData("Jobs8", "sp", 50000, "Job", "Hacker")]
    [InlineData("Jobs9", "sp", 100000, "Job", "Rapper")]
    [InlineData("FoodUp1", "Money", 100, "smoothie", "true")]
    [InlineData("FoodUp2", "Money", 1000, "refrigerator", "true")]
    public void AShopButtonTakesItsPriceAndWritesWhatWasBought(string button, string currency, int price, string key, string bought)
    {
        // A fresh Scene supplies the handlers found by name on each shop class, such as Beds1 on
        // Beds.
        Scene scene = new Scene();

        // One below the price: Beds1 with 14 cash must leave 14 and no Bed.
        PlayerPrefs.SetInt(currency, price - 1);
        scene.Buttons[button]();
        Assert.Equal(price - 1, PlayerPrefs.GetInt(currency));
        Assert.Equal("", PlayerPrefs.GetString(key));

        PlayerPrefs.SetInt(currency, price);
        scene.Buttons[button]();
        // Exactly 0 left shows the whole price was taken, not part of it.
        Assert.Equal(0, PlayerPrefs.GetInt(currency));
        Assert.Equal(bought, PlayerPrefs.GetString(key));

        // Re-buying what is owned changes nothing.
        PlayerPrefs.SetInt(currency, price);
        // The full price is on hand, so a refusal here comes from ownership, not a lack of funds.
        scene.Buttons[button]();
        Assert.Equal(price, PlayerPrefs.GetInt(currency));
    }

    [Fact]
    public void BeggarIsFreeAndNotChosenTwice()
    {
        Scene scene = new Scene();

        // Nothing is paid and no currency is set before the click.
        scene.Buttons["Jobs1"]();
        Assert.Equal("Beggar", PlayerPrefs.GetString("Job"));
        Assert.Equal("You are now a Beggar!", scene.Game.News.text);

        // With the news cleared, an empty text after the second click shows that no message was
        // written.
        scene.Game.News.text = "";
        scene.Buttons["Jobs1"]();
        Assert.Equal("", scene.Game.News.text);
    }
}
