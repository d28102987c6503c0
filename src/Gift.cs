/// <summary>
/// One surprise-gift prize: type is "coins", "search" or "shuffle", amount how many of it.
/// </summary>
public class Gift
{
    public string type;
    public int amount;

    public Gift(string type, int amount)
    {
        this.type = type;
        this.amount = amount;
    }
}
