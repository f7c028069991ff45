/*
 * Declares an event that steps raise with a string to request moving on, and the four step
 * identifiers.
 */
using System;

namespace Alviro.HilfeCenter.Controls.RegistrationOrRestore
{
    internal interface IStep
    {
        event Action<string> NextStep;
    }

    public enum RegistrateOrRestoreMasterSteps
    {
        RegistrateOrRestoreQuestion,
        RegistrateNewID,
        RestoreID,
        HilfeEinstellungen
    }
}
