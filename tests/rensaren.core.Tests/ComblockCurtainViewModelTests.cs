/*
 * Checks that the curtain view model starts with the model's blur radius. It must raise
 * PropertyChanged with the property's name once for a real change and not at all when the same
 * value is set again.
 */
using System.Collections.Generic;
using Xunit;

namespace rensaren.core.Tests
{
    public class ComblockCurtainViewModelTests
    {
        [Fact]
        public void BlurRadiusStartsAtTheModelsAndNotifiesOnlyRealChanges()
        {
            var viewModel = new ComblockCurtainViewModel(new ComblockCurtainModel(ComblockCurtainModel.CURTAIN_BLUR_RADIUS_BLURRED));
            var changedProperties = new List<string>();
            viewModel.PropertyChanged += (s, e) => changedProperties.Add(e.PropertyName);

            Assert.Equal(ComblockCurtainModel.CURTAIN_BLUR_RADIUS_BLURRED, viewModel.CurtainBlurRadius);

            viewModel.CurtainBlurRadius = ComblockCurtainModel.CURTAIN_BLUR_RADIUS_NO_BLURRED;
            Assert.Equal(new[] { nameof(ComblockCurtainViewModel.CurtainBlurRadius) }, changedProperties);

            // A repeated equal value must not notify, so the list keeps its one entry from the
            // real change.
            viewModel.CurtainBlurRadius = ComblockCurtainModel.CURTAIN_BLUR_RADIUS_NO_BLURRED;
            Assert.Single(changedProperties);
        }
    }
}
