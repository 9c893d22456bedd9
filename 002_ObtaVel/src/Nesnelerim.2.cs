namespace ObtaVel
{
    /// <summary>
    /// This class has no members. gridOzel is a separate class, not part of this one.
    /// </summary>
    class Nesnelerim
    {
    }
}
