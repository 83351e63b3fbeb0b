// The sample rules script, shown until a CustomRules.js is saved.
class Handlers
{
    static function OnBoot() {
    }

    static function OnShutdown() {
    }

    static function OnAttach() {
    }

    static function OnDetach() {
    }

    static function OnBeforeRequest(oSession) {
    }

    static function OnBeforeResponse(oSession) {
    }

    static function OnExecAction(sParams) {
        return false;
    }
}
