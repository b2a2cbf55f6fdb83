/*
 * Checks that [Reactive] properties of app types raise PropertyChanged only when their value
 * changes, and feed WhenAnyValue and a command's CanExecute. The first test builds a model
 * directly and needs no app. The second starts the app and resolves the view model from its
 * service container, so that its commands are wired as they are in the app.
 */
using System;
using System.Collections.Generic;
using ReactiveUI;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using Xunit;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;

namespace SyleVel.Tests
{
    // [Reactive] auto-properties of the app are woven (stubs/ReactiveUI.Fody.Weaver) to notify once per change.
    [Collection("App")]
    public class ReactiveWeavingTests
    {
        [Fact]
        public void AnsweringARoadsideQuestionNotifiesItsPage()
        {
            var question = new RoadSideQuestion();
            var changed = new List<string>();
            question.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            var seen = new List<bool>();
            // WhenAnyValue emits the current value on subscribe, which is why seen begins with
            // false.
            using var subscription = question.WhenAnyValue(x => x.IsYes).Subscribe(seen.Add);

            question.IsYes = true;
            // Assigning the same value again must raise nothing; the single entries in changed and
            // seen prove it.
            question.IsYes = true;

            Assert.Equal(new[] { nameof(RoadSideQuestion.IsYes) }, changed);
            Assert.Equal(new[] { false, true }, seen);
        }

        // Agreed is [Reactive]; SubmitCommand's canExecute is WhenAnyValue(Agreed).
        [Fact]
        public void AgreeingNotifiesAndEnablesSubmit()
        {
            AppUnderTest.Start();
            // Polls up to 300 times, 100 ms apart (30 seconds), until the app has set
            // App.Services.
            for (var i = 0; i < 300 && global::SyleVel.LorsaRio.Maui.App.Services == null; i++) System.Threading.Thread.Sleep(100);
            var vm = global::SyleVel.LorsaRio.Maui.App.Services.GetRequiredService<ReinstatementNoLossViewModel>();
            var changed = new List<string>();
            vm.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            // canSubmit starts true, so the Assert.False below only passes if CanExecute reported
            // false on subscribe.
            var canSubmit = true;
            using var subscription = vm.SubmitCommand.CanExecute.Subscribe(x => canSubmit = x);
            Assert.False(canSubmit);

            vm.Agreed = true;

            Assert.Equal(new[] { nameof(vm.Agreed) }, changed);
            Assert.True(canSubmit);
        }
    }
}
