/*
 * Computes the velocities of two bodies after a one-dimensional elastic collision, from their
 * masses and incoming velocities.
 */
namespace CalreRel {
    public static class Formulas {

        public static float smallV = .05f;

        public static float V1R(float M1, float V1, float M2, float V2) {
            return (2*M2*V2+V1*(M1-M2))/(M1+M2);
        }

        public static float V2R(float M1, float V1, float M2, float V2) {
            return (2*M1*V1-V2*(M1-M2))/(M1+M2) ;
        }
    }
}
