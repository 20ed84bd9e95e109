/*
 * Wraps a language code in an immutable object, created only through For, with a settable shared
 * current instance.
 */
namespace HanziFloat
{
    public sealed class LanguagePack
    {
        public static LanguagePack? Current { get; set; }

        public string Code { get; }

        private LanguagePack(string code) => Code = code;

        public static LanguagePack For(string code) => new LanguagePack(code);
    }
}
