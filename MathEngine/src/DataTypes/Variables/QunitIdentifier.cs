
/*
 * Binds a name to a Qunit value and tags the identifier as SpecificType.Qunit through the
 * Identifier constructor.
 */
namespace MathEngine.DataTypes.Variables {
    public class QunitIdentifier:Identifier {
        public Qunit Value;
        public QunitIdentifier(string name, Qunit value,MinorType minorType) : base(name, minorType, SpecificType.Qunit){
            this.Value = value;
        }
        
    }
}
