using System;
using System.Collections.Generic;
using ReactiveUI;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using Xunit;
#if APP_VIEWMODELS_BUILT
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Reinstatement;
#endif

namespace SyleVel.Tests
{
    // [Reactive] auto-properties of the app are woven (stubs/ReactiveUI.Fody.Weaver) to notify once per change.
    public class ReactiveWeavingTests
    {
        [Fact]
        public void AnsweringARoadsideQuestionNotifiesItsPage()
        {
            var question = new RoadSideQuestion();
            var changed = new List<string>();
            question.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            var seen = new List<bool>();
            using var subscription = question.WhenAnyValue(x => x.IsYes).Subscribe(seen.Add);

            question.IsYes = true;
            question.IsYes = true;

            Assert.Equal(new[] { nameof(RoadSideQuestion.IsYes) }, changed);
            Assert.Equal(new[] { false, true }, seen);
        }

#if APP_VIEWMODELS_BUILT
        // Off until ReinstatementNoLossViewModel and its bases (BaseViewModel, PolicyBaseViewModel,
        // PaymentBaseViewModel) build in 005 and App.Services answers in a test: then drop the #if.
        // Agreed is [Reactive]; SubmitCommand's canExecute is WhenAnyValue(Agreed).
        [Fact]
        public void AgreeingNotifiesAndEnablesSubmit()
        {
            var vm = global::SyleVel.LorsaRio.Maui.App.Services.GetRequiredService<ReinstatementNoLossViewModel>();
            var changed = new List<string>();
            vm.PropertyChanged += (_, e) => changed.Add(e.PropertyName);
            var canSubmit = true;
            using var subscription = vm.SubmitCommand.CanExecute.Subscribe(x => canSubmit = x);
            Assert.False(canSubmit);

            vm.Agreed = true;

            Assert.Equal(new[] { nameof(vm.Agreed) }, changed);
            Assert.True(canSubmit);
        }
#endif
    }
}
