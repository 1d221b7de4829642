using ICSharpCode.SharpZipLib.Zip;
using Main;
using Utils;

public delegate void UpdateStateDelegate();
/// <summary>
/// Error handlers receive the updater's nested error state, not an exception.
/// </summary>
public delegate void UpdateErrorDelegate(ResourcesUpdater.ErrorState errorState);
