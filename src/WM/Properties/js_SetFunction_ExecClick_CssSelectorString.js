// Clicks the element that the selector finds and returns the message; "" when none is found.
window.execClickCssSelectorString = function (doc, selector, successMessage) {
    var element = (doc == null) ? null : doc.querySelector(selector);
    if (element == null) {
        return "";
    }
    element.click();
    return successMessage;
};
"execClickCssSelectorString";
