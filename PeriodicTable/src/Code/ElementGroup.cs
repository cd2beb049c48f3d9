namespace PeriodicTable.Code {
    /// <summary>
    /// Backed by byte, so every member fits 0–255; members take implicit values in declaration
    /// order, so reordering or inserting changes any stored numeric value.
    /// </summary>
    public enum ElementGroup : byte { 
        NonMetal,
        /// <summary>
        /// Group 18
        /// </summary>
        NobleGas,
        Halogen, 
        AlkaliMetal, 
        /// <summary>
        /// beryllium,magnesium, calcium,strontium,barium,and radium
        /// </summary>
        AlkalineEarthMetal,
        /// <summary>
        /// aluminium,gallium,indium,tin,thallium,lead,bismuth, polonium
        /// </summary>
        OtherMetal, 
        /// <summary>
        /// boron,silicon,germanium,arsenic,antimony,tellurium
        /// </summary>
        Metalloid,
        /// <summary>
        /// group 3 to12(elements in the d-block)
        /// </summary>
        TransitionMetal,
        LanthanideSeries, 
        ActinideSeries, 
        /// <summary>
        /// unknown
        /// </summary>
        Unknown,
        PostTransitionMetal = OtherMetal,
        Lathanoid = LanthanideSeries,
        Actinoid = ActinideSeries,
    }

    /// <summary>
    /// None is last, so default(TestValue) is Phase, not None.
    /// </summary>
    public enum TestValue : byte {
        Phase,
        Density,
        None,
    }
}
