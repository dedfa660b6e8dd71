using System;
using System.IO;
using System.Linq;
using GarneLio.GTD.BusinessLayer.InteractionLogic;
using Xunit;

namespace GarneLio.GTD.Tests
{
    [Collection("EngineData")]
    public class SelectionTests
    {
        [Fact]
        public void SpeedFilterChecksOneEngineTypeAndEachColumnSorts()
        {
            var applicationManager = new ApplicationManager();
            applicationManager.LoadData(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLFiles"));
            var selection = applicationManager.AddNewProject().Template.SelectionController;

            // Each cylinder number once, though several engines and modes of a type offer it.
            Assert.All(selection.Engines, item => Assert.Equal(new[] { 5, 6, 7, 8 }, item.Cylinder));

            // Only the GL-48X (up to 127 rpm) is held to the speed limit; the GL-62XG (up to 97 rpm)
            // passes 90 rpm regardless.
            Assert.Equal(new[] { "GL-62XG" }, selection.ChangeSpeedFilter(90).Select(item => item.Name));
            selection.ChangeSpeedFilter(0);

            // The GL-48X is offered turbochargers of two families ("TX/RB"), the GL-62XG of one ("TX").
            Assert.Equal(new[] { "GL-62XG", "GL-48X" }, selection.OrderAscending("TCType").Select(item => item.Name));
            Assert.Equal(new[] { "GL-48X", "GL-62XG" }, selection.OrderDescending("TCType").Select(item => item.Name));
            selection.Dispose();
        }
    }
}
