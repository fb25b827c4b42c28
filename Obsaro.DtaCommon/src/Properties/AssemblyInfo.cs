using System.Reflection;

// The range of M7 firmware compatibility indexes this program works with: index 2 firmware uses
// the old diagnostics, index 3 the tap changer and diagnostics messages of the current firmware.
[assembly: M7100FirmwareCompatibilityMinimumIndex("2")]
[assembly: M7100FirmwareCompatibilityMaximumIndex("3")]
