/*
 * Wraps a ComblockCurtainModel and copies its blur radius into a settable property at
 * construction; later changes go through SetPropertyValue and cannot reach the model's readonly
 * field.
 */
namespace rensaren.core
{
    public class ComblockCurtainViewModel: ViewModelBase<ComblockCurtainModel>
    {
        private int _curtainBlurRadius;
        public int CurtainBlurRadius
        {
            get => _curtainBlurRadius;
            set => SetPropertyValue(ref _curtainBlurRadius, value);
        }

        public ComblockCurtainViewModel(ComblockCurtainModel model): base(model)
        {
            CurtainBlurRadius = model.CurtainBlurRadius;
        }
    }
}
