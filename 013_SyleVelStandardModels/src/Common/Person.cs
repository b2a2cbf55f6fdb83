namespace SyleVel.Standard.Models.Common
{
    /// <summary>
    /// Base of every person on a quote: drivers, members, beneficiaries, agents.
    /// </summary>
    [Serializable]
    public class Person : ChangeTrackingRoot
    {
        public Person()
        {
        }

        public Person(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
        {
        }
    }
}
