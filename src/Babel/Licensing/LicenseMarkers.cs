/*
 * Declares empty types: four derive from System.EventArgs and add no data of their own, and nine
 * plain classes have no members; bl serves as the type of the framework context's Settings
 * property.
 */
namespace Babel.Licensing
{
    internal class aj : System.EventArgs
    {
    }

    internal class ak : System.EventArgs
    {
    }

    internal class ct : System.EventArgs
    {
    }

    internal class cp : System.EventArgs
    {
    }

    internal class bl
    {
    }

    internal class dk
    {
    }

    internal class du
    {
    }

    internal class dv
    {
    }

    internal class ev
    {
    }

    internal class gj
    {
    }

    internal class gk
    {
    }

    internal class gr
    {
    }

    internal class gv
    {
    }
}
