/*
 * Checks that the presenter's help requests reach the Add Object view and that every help topic
 * has an anchor in the help file. A presenter is built by hand around a recording view, using the
 * running program's windows, layer and log for the other slots. The calls it makes on that view
 * can then be compared in order.
 */
using System.Collections.Generic;
using System.IO;
using OraclePermissionGeneratorDataInterfaceModel;
using OraclePermissionGeneratorViewPresenterModel;
using Xunit;

public class HelpTests
{
    /// <summary>An Add Object window that records what it is asked to do.</summary>
    private class RecordingAddObjectView : IAddObjectView
    {
        public List<string> Calls = new List<string>();
        public void SetPresenter(IOraclePermissionGeneratorPresenter presenter) { }
        public void Show() { }
        public void Close() { }
        public void Enable() { Calls.Add("Enable"); }
        public void Disable() { Calls.Add("Disable"); }
        public void ShowHelpFile(string helpFilePath, string helpFileTopicUrl) { Calls.Add(helpFilePath + "#" + helpFileTopicUrl); }
        public void PopulateObjectTypes(List<string> objectTypes) { }
        public void PopulateObjectOwner(string objectOwner) { }
    }

    [Fact]
    public void HelpRequest_ReachesItsTopicInTheHelpFile()
    {
        using (RunningProgram program = new RunningProgram())
        {
            RecordingAddObjectView view = new RecordingAddObjectView();
            // The presenter and its windows are created on the UI thread, and two of its view
            // slots are left null.
            OraclePermissionGeneratorPresenter presenter = program.Get(() => new OraclePermissionGeneratorPresenter(
                program.MainWindow, program.MainWindow.ObjectView, program.MainWindow.PermissionView, view,
                new StringMapperCollectionModificationWindow(), new AddStringMapperWindow(), new RemoveStringMapperErrorWindow(),
                null, null, new SetDefaultObjectOwnerWindow(), new StatisticsWindow(), new AboutWindow(), program.Layer, program.ErrorLog));
            presenter.ShowHelpTopic(view);
            presenter.ShowHelpTutorial(view);

            string helpFile = program.Layer.HelpFilePath;
            // Each request is expected to disable the view, show the address as path#topic, and
            // enable the view again, in that order.
            Assert.Equal(new[] { "Disable", helpFile + "#AddObjectView", "Enable", "Disable", helpFile + "#Tutorial", "Enable" }, view.Calls);
            string help = File.ReadAllText(helpFile);
            foreach (HelpTopic topic in System.Enum.GetValues(typeof(HelpTopic)))
            {
                string address = helpFile + "#" + program.Layer.GetHelpFileTopicUrl(topic);
                // The part after # must appear as an id attribute, so every HelpTopic value points
                // at an anchor the HTML really contains.
                Assert.Contains("id=\"" + address.Substring(address.IndexOf('#') + 1) + "\"", help);
            }
        }
    }
}
