/*
 * Empty marker attribute; SettingLoader.SaveToFile writes only the SettingData properties that
 * carry it.
 */
using System;

namespace Config
{
    public class IniEntryAttribute : Attribute
    {
    }
}
