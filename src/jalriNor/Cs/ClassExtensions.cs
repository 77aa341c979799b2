namespace jalriNor.Cs {

    /// <summary>
    /// Extension form of the ClassHelper operations.
    /// </summary>
    public static class ClassExtensions {
        /// <summary>
        /// Same as ClassHelper.DeepClone: a new T, built by its parameterless constructor, with
        /// every instance field copied; field values themselves are shared, not cloned.
        /// </summary>
        public static T DeepClone<T>(this T t) {
            return ClassHelper.DeepClone<T>(t);
        }
    }
}
