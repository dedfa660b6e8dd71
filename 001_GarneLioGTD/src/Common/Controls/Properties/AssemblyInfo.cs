using System.Windows;

// The default styles of StandardBox, ExpandableBox and ArrowControl are in Themes/Generic.xaml of
// this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
