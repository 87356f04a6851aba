namespace LorraLia.DependencyServices
{
    /// <summary>
    /// Given by the platform: places a phone call to the number.
    /// </summary>
    public interface IEmergencyButtons
    {
        void CallFixo(string numero);
    }
}
