/// <summary>
/// Exposes one compile-time string constant, DLL; the class holds no other state.
/// </summary>
public class AzureConfig
{
    public const string DLL = "AzureMobile";
}
