/*
 * Unit tests for the notification extensions, using Recorder, which logs each raised property name
 * into a list. They check that SetProperty stores and reports only real changes, that
 * SetPropertyRequired compares by value, and that NotifyChanged keeps order and duplicates.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Aldario.Common.NotifyPropertyChangedExtensions;
using Xunit;

public class Recorder : INotifyPropertyChangedExtendable {
    public event PropertyChangedEventHandler PropertyChanged;
    public List<string> Raised = new List<string>();
    public string Name;
    public Recorder() { PropertyChanged += (s, e) => Raised.Add(e.PropertyName); }
    public void OnPropertyChanged(PropertyChangedEventArgs e) => PropertyChanged?.Invoke(this, e);
}

public class Tests {
    [Fact]
    public void SetPropertyRaisesExtrasThenMainOnlyOnChange() {
        var r = new Recorder();
        // The null extra name is skipped, and extras are raised before the main name.
        Assert.True(r.SetProperty(ref r.Name, "a", "Name", "X", null, "Y"));
        Assert.Equal("a", r.Name);
        Assert.Equal(new[] { "X", "Y", "Name" }, r.Raised);
        var stored = r.Name;
        // A new but equal string counts as no change, so the call returns false, keeps the stored
        // reference and raises nothing.
        Assert.False(r.SetProperty(ref r.Name, new string('a', 1), "Name", "X"));
        Assert.Same(stored, r.Name);
        Assert.Equal(3, r.Raised.Count);
        // With a null main name, only the extra X is raised.
        Assert.True(r.SetProperty(ref r.Name, "b", null, "X"));
        Assert.Equal(new[] { "X", "Y", "Name", "X" }, r.Raised);
    }

    [Theory]
    [InlineData("a", "a", false)]
    [InlineData("a", "b", true)]
    [InlineData(null, "b", true)]
    [InlineData("a", null, true)]
    [InlineData(null, null, false)]
    public void SetPropertyRequiredUsesFieldEquals(string field, string value, bool expected) {
        // Copying gives a distinct string instance, so these cases test value equality rather than
        // reference identity.
        var copy = value == null ? null : new string(value.ToCharArray());
        Assert.Equal(expected, new Recorder().SetPropertyRequired(field, copy));
    }

    [Fact]
    public void NotifyChangedRaisesEachNameInOrder() {
        var r = new Recorder();
        r.NotifyChanged("B", "A", "B");
        Assert.Equal(new[] { "B", "A", "B" }, r.Raised);
    }
}
