/// <summary>
/// Registered containers load through DataManager's LoadConfig; lazy containers load when
/// constructed.
/// </summary>
public abstract class DescContianer
{
    public DescContianer()
    {
        DataManager.Instance.Register(this);
    }
    public abstract void Load();
}
public abstract class LazyDescContainer
{
    public LazyDescContainer()
    {
        Load();
    }
    public abstract void Load();
}
