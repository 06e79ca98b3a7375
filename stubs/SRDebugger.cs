// Stands in for the SRDebugger options panel: only the delegate of SROptions.PropertyChanged.
// The example plays the panel itself.
public delegate void SROptionsPropertyChanged(object sender, string propertyName);
