// The key of the core's keyboard events is WPF's key.
global using Key = System.Windows.Input.Key;
