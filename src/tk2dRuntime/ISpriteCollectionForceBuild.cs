namespace tk2dRuntime
{
    // ISpriteCollectionForceBuild is an interface that can be implemented if
    // additional data needs to be present in the sprite collection
    // Warning: Due to the way Unity works, Resources.Load / Instantiate /
    // prefabs need not necessarily work when using this interface.
    public interface ISpriteCollectionForceBuild
    {
        /// <summary>
        /// Reports whether this object depends on the given collection. ForceBuild rebuilds the
        /// extra data it keeps there.
        /// </summary>
        bool UsesSpriteCollection(tk2dSpriteCollectionData spriteCollection);
        void ForceBuild();
    }
}
