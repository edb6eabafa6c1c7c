/*
 * Holds a fixed blur radius for the comblock curtain, set once in the constructor; the constants
 * give the blurred value 20 and the unblurred value 0.
 */
namespace rensaren.core
{
    public class ComblockCurtainModel
    {
        /// <summary>
        /// Радиус размытия шторки.
        /// </summary>
        internal readonly int CurtainBlurRadius;

        public ComblockCurtainModel(int curtainBlurRadius)
        {
            this.CurtainBlurRadius = curtainBlurRadius;
        }

        public const int CURTAIN_BLUR_RADIUS_BLURRED = 20;
        public const int CURTAIN_BLUR_RADIUS_NO_BLURRED = 0;

    }
}
