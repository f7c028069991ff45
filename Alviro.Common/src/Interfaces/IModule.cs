using System;
using System.Collections.Generic;

namespace Alviro.Interfaces
{
    /// <summary>
    /// A program module: the main window builds its navigation from ModuleStructureXml and calls
    /// OnFormRequest with the keyword of the entry the user clicks.
    /// </summary>
    public interface IModule
    {
        string ModuleStructureXml { get; }
        List<Type> RestrictionList { get; }
        void Init();
        void OnFormRequest(string keyword);
    }
}
