// The namespaces that SplashActivity, PasswordListActivity, WebsiteListActivity and WebsiteDetailActivity
// import; nothing in them is used.
namespace PasswordSaver { }
namespace PasswordPal { }
