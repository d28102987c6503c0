using System.Linq;
using Xunit;

public class PlayTests
{
    [Fact]
    public void FinishingLevelOneGoesToLevelTwo()
    {
        using var p = new Player();
        p.PlayLevel();
        Assert.Equal(2, p.Level);
        Assert.True(p.Page.successPanel.activeInHierarchy);
        p.Tap("completeNextButton");
        p.Wait(4);
        Assert.Contains("LEVEL 2", p.Show());
    }
}
