/*
 * Named functions computing values from string parameters and a row buffer.
 */
namespace Zenrolor.Maths
{
    public interface IMath
    {
        string Name { get; }
        string Caption { get; }
        object Execute(string[] parameters, object[] buff);
    }
}
