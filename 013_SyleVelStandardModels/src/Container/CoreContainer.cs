namespace SyleVel.Standard.Models.Container
{
    /// <summary>
    /// The whole quote as it is passed to and returned by the rating, rules and billing services.
    /// </summary>
    [Serializable]
    public class CoreContainer : ChangeTrackingRoot
    {
        public CoreContainer()
        {
        }

        public CoreContainer(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
    }
}
