/*
 * Gives the project its own subclass of the Visual Basic Computer object, used by
 * MyProject.Computer for file-system access.
 */
using Microsoft.VisualBasic.Devices;

namespace Protect_my_Folder.My
{
    internal class MyComputer : Computer
    {
    }
}
