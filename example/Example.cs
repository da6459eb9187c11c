/*
 * Runs a console demo that logs every PropertyChanged event and, for each command-line argument,
 * calls SetName and prints whether it reported a change.
 */
#:project ../src
using System.ComponentModel;
using Aldario.Common.NotifyPropertyChangedExtensions;

var person = new Person();
person.PropertyChanged += (s, e) => Console.WriteLine($"PropertyChanged: {e.PropertyName}");
foreach (var name in args)
    Console.WriteLine($"SetName({name}): {person.SetName(name)}");

class Person : INotifyPropertyChangedExtendable {
    string? name;
    public string? Name => name;
    public event PropertyChangedEventHandler? PropertyChanged;
    public void OnPropertyChanged(PropertyChangedEventArgs e) => PropertyChanged?.Invoke(this, e);
    /// <summary>
    /// Passes Greeting as an extra name to report along with Name when the value changes.
    /// </summary>
    public bool SetName(string value) => this.SetProperty(ref name, value, nameof(Name), "Greeting");
}
