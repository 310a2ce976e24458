using Sony.Vegas;

namespace A
{
    /// <summary>
    /// A named preset. It is stored by BeatDetectionPresetList.SaveMementos under keys that differ from these field
    /// names. X is saved as "Gamma", Y as "X_Gain", Z as "Y_Gain".
    /// </summary>
    public sealed class BeatDetectionPreset
    {
        #region Fields (6) 

        public float X, Y, Z;
        public string _Name = "";
        public bool _Optimise = true, _UseSlope = true;

        public double _InFrame;
        public double _OutFrame;

        #endregion Fields 

        #region Constructors (1) 

        public BeatDetectionPreset(string name, float pan, float y, float z, bool OE, double gammaf1, double gammaf2, bool UseSlope)
        {
            this._Name = name;
            // The pan argument is kept in X.
            X = pan;
            this.Y = y;
            this.Z = z;
            this._Optimise = OE;
            this._InFrame = gammaf1;
            this._OutFrame = gammaf2;
            this._UseSlope = UseSlope;
        }

        #endregion Constructors 

        #region Properties (1) 

        public string DisplayText
        {
            get { return this._Name; }
        }
        #endregion Properties 
    }
}
