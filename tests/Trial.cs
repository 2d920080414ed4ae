using EvalReg;
using Xunit;

namespace Tests
{
    // Application tests run behind the trial check: each calls Trial.Pass() first, which runs the check once per test
    // run (a first install, HOME being a fresh folder), closes its demo splash and requires the demo not to be expired.
    static class Trial
    {
        static bool passed;

        public static void Pass()
        {
            if (passed)
                return;
            var check = new EvalRegister();
            Ui.Answer(check.CheckEvalRegister);
            Assert.False(check.ExpireVersion);
            passed = true;
        }
    }
}
