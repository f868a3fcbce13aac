/*
 * Server response codes, matching HTTP: 200 success, 500 failure.
 */
namespace ConfigConst {
    public class  ResponseCode
    {
        public const int SUCCESS = 200;
        public const int FAIL = 500;
    }
}
