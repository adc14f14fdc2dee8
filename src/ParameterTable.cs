namespace Calvelin
{
    /// <summary>
    /// Table of an item's parameters; ItemClass keeps a field of it that nothing reads.
    /// </summary>
    public class ParameterTable
    {
    }
}
